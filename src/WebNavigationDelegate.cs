using System;
using BraveRel.Core.Enum;
using BraveRel.Core.Utilities;
using BraveRel.iOS;
using BraveRel.iOS.Security;
using Foundation;
using UIKit;
using System.Linq;
using BraveRel.Core.Security;

namespace BraveRel.iOS
{
    public class WebNavigationDelegate : UIWebViewDelegate
    {
        private LoginViewController viewController;
        CredentialsService oCredentialsService = new CredentialsService();        
        string oName;
        string oPass;
        string SAMLUserDataFromWebview;
        public WebNavigationDelegate(LoginViewController viewController)
        {
            this.viewController = viewController;
        }

        /// <summary>
        /// Runs before every load and reads the login form of the page still shown. It always
        /// returns true, so navigation is never blocked.
        /// </summary>
        public override bool ShouldStartLoad(UIWebView webView, NSUrlRequest request, UIWebViewNavigationType navigationType)
        {
            var oUser = webView.EvaluateJavascript("document.getElementById('userNameInput').value;");
            var oPassw = webView.EvaluateJavascript("document.getElementById('passwordInput').value;");
            
            // An empty result stores nothing, so the saved values stay as they were.
            if (oUser != "")
            {
                // Lowercased first so the prefix and suffix match in any case; a name with neither
                // is not stored.
                oUser = oUser.ToLower();

                if (oUser.Contains("companynt\\"))
                {
                    oUser = oUser.Replace("companynt\\", "");                   
                    oCredentialsService.Protect("UName", oUser);
                }

                else if (oUser.Contains("@company.example"))
                {
                    oUser = oUser.Replace("@company.example", "");                    
                    oCredentialsService.Protect("UName", oUser);
                }
            }
            if (oPassw != "")
            {                
                   oCredentialsService.Protect("UPass", oPassw);
            }
           

            if (request.Body != null)
            {
                var data = request.Body.ToString();
                // A leading "?" lets NSUrlComponents parse the body as a query string.
                data = data.Replace("SAMLResponse", "?SAMLResponse");

                var samlQuery = new NSUrlComponents(data);

                if(samlQuery.QueryItems != null)
                {
                    // Only the first query item is checked, so SAMLResponse must come first in the
                    // body.
                    var queryItem = samlQuery.QueryItems.ElementAt(0);
                    if (queryItem.Name == "SAMLResponse") 
                    {
                        SAMLUserDataFromWebview = queryItem.Value;
                        Core.Classes.UserDetails.SAMLUserData = SAMLUserDataFromWebview;
                        oCredentialsService.Protect("SAMLDATA", SAMLUserDataFromWebview);
                        viewController.CheckFingerPrintAsync();
                    }
                }
            }

            return true;
        }
    }
}
