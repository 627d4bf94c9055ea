using System;
using UIKit;

namespace BraveRel.iOS
{
    /// <summary>
    /// Application.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// Entry point of the application.
        /// </summary>
        /// <param name="args">Arguments.</param>
        private static void Main(string[] args)
        {
            //// if you want to use a different Application Delegate class from "AppDelegate"
            //// you can specify it here.
            try
            {
                // "AppDelegate" must match the Register name on the delegate class. The catch
                // rethrows unchanged, so the original stack trace is kept.
                UIApplication.Main(args, null, "AppDelegate");
            }
            catch(Exception)
            {
                throw;
            }
        }
    }
}
