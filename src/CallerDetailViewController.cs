using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using MvvmCross.Binding.iOS.Views;
using UIKit;

namespace BraveRel.iOS
{
    [Register("CallerDetailViewController")]
    public class CallerDetailViewController : UIViewController
    {
        public static List<Tuple<string, bool>> Data = new List<Tuple<string, bool>>();
        public static List<Tuple<string, bool>> staticBombThreatlistCallerVoice = new List<Tuple<string, bool>>();
        public static List<Tuple<string, bool>> staticBombThreatlistBackGroundSound = new List<Tuple<string, bool>>();
        public static List<Tuple<string, bool>> staticBombThreatThreatLanguage = new List<Tuple<string, bool>>();
        public static List<Tuple<string, bool>> staticlistCallerVoice = new List<Tuple<string, bool>>();
        public static List<Tuple<string, bool>> staticlistBackgroundSounds = new List<Tuple<string, bool>>();
        public static List<Tuple<string, bool>> staticlistCallLanguage = new List<Tuple<string, bool>>();
        public static List<Tuple<string, bool>> staticlistRaceOfCaller = new List<Tuple<string, bool>>();

        public UITableView callerDetailsTableView;

        public BombThreatCallerDetailsViewController.SelectedCallerDetails _SelectedCallerDetails;
        public bool IsNew;

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_dismiss { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        UITableView caller_detail_tableview { get; set; }

        public CallerDetailViewController()
        {
        }

        public CallerDetailViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            View.BackgroundColor = UIColor.FromRGB(250, 250, 250);

            Title = "Caller's Voice";

            switch (BraveRel.iOS.Helpers.Constants.BombThreatConstants.SelectedMenu)
            {
                case "Caller Voice":
                    var callerVoices = BraveRel.iOS.Helpers.Constants.BombThreatConstants.BombThreatCallerVoice;
                    if (IsNew == true)
                        staticBombThreatlistCallerVoice.Clear();
                    if (staticBombThreatlistCallerVoice.Count == 0)
                        staticBombThreatlistCallerVoice = callerVoices.Select(x => new Tuple<string, bool>(x.Item1, false)).ToList();

                    Data = staticBombThreatlistCallerVoice;
                    break;
                case "Background Sound":
                    var backgroundSounds = BraveRel.iOS.Helpers.Constants.BombThreatConstants.BombThreatBackgroundSounds;
                    if (IsNew == true)
                        staticBombThreatlistBackGroundSound.Clear();
                    if (staticBombThreatlistBackGroundSound.Count == 0)
                        staticBombThreatlistBackGroundSound = backgroundSounds.Select(x => new Tuple<string, bool>(x.Item1, false)).ToList();

                    Data = staticBombThreatlistBackGroundSound;
                    break;
                case "Threat Language":
                    var threatLanguages = BraveRel.iOS.Helpers.Constants.BombThreatConstants.BombThreatThreatLanguage;
                    if (IsNew == true)
                        staticBombThreatThreatLanguage.Clear();
                    if (staticBombThreatThreatLanguage.Count == 0)
                        staticBombThreatThreatLanguage = threatLanguages.Select(x => new Tuple<string, bool>(x.Item1, false)).ToList();

                    Data = staticBombThreatThreatLanguage;
                    break;
                case "Suspicious Caller Voice":
                    var suspiciousCallerVoices = BraveRel.iOS.Helpers.Constants.BombThreatConstants.ListCallerVoice;
                    if (IsNew == true)
                        staticlistCallerVoice.Clear();

                    if (staticlistCallerVoice.Count == 0)
                        staticlistCallerVoice = suspiciousCallerVoices.Select(x => new Tuple<string, bool>(x.voiceType, false)).ToList();

                    Data = staticlistCallerVoice;
                    break;
                case "Suspicious Background Sound":
                    var suspiciousBackgroundSounds = BraveRel.iOS.Helpers.Constants.BombThreatConstants.ListBackgroundSounds;
                    if (IsNew == true)
                        staticlistBackgroundSounds.Clear();
                    if (staticlistBackgroundSounds.Count == 0)
                        staticlistBackgroundSounds = suspiciousBackgroundSounds.Select(x => new Tuple<string, bool>(x.soundType, false)).ToList();

                    Data = staticlistBackgroundSounds;
                    break;
                case "Suspicious Call Language":
                    var suspiciousCallLanguages = BraveRel.iOS.Helpers.Constants.BombThreatConstants.ListCallLanguage;
                    if (IsNew == true)
                        staticlistCallLanguage.Clear();
                    if (staticlistCallLanguage.Count == 0)
                        staticlistCallLanguage = suspiciousCallLanguages.Select(x => new Tuple<string, bool>(x.language, false)).ToList();

                    Data = staticlistCallLanguage;
                    break;
                case "Suspicious Race Of Caller":
                    var suspiciousCallerRaces = BraveRel.iOS.Helpers.Constants.BombThreatConstants.ListRaceofCaller;
                    if (IsNew == true)
                        staticlistRaceOfCaller.Clear();
                    if (staticlistRaceOfCaller.Count == 0)
                        staticlistRaceOfCaller = suspiciousCallerRaces.Select(x => new Tuple<string, bool>(x.race, false)).ToList();

                    Data = staticlistRaceOfCaller;
                    break;
            }

            var Btn_close = new UIButton(UIButtonType.System);

            if (UIDevice.CurrentDevice.UserInterfaceIdiom == UIUserInterfaceIdiom.Phone)
            {
                Btn_close.Frame = new System.Drawing.RectangleF(0, 20, (float)View.Frame.Width, 20);
            }
            else
            {
                Btn_close.Frame = new System.Drawing.RectangleF(-160, 10, (float)View.Frame.Width, 20);
            }

            Btn_close.SetTitle("Done", UIControlState.Normal);
            Btn_close.SetTitleColor(UIColor.FromRGB(1, 150, 214), UIControlState.Normal);
            Btn_close.TouchUpInside += Btn_Close_TouchUpInside;

            if (UIDevice.CurrentDevice.UserInterfaceIdiom == UIUserInterfaceIdiom.Phone)
            {
                callerDetailsTableView = new UITableView(new System.Drawing.RectangleF(0, (float)Btn_close.Frame.Y + (float)Btn_close.Frame.Height + 10, (float)View.Frame.Width, (float)View.Frame.Height - (float)Btn_close.Frame.Height - 80));
            }
            else
            {
                callerDetailsTableView = new UITableView(new System.Drawing.RectangleF(0, (float)Btn_close.Frame.Y + (float)Btn_close.Frame.Height + 10, (float)View.Frame.Width, (float)View.Frame.Height - (float)Btn_close.Frame.Height - 400));
            }

            callerDetailsTableView.TableFooterView = new UIView();

            View.AddSubview(callerDetailsTableView);

            View.AddSubview(Btn_close);
            callerDetailsTableView.Source = new CallerDetailsTableViewSource(callerDetailsTableView);
            callerDetailsTableView.ReloadData();
        }

        void Btn_Close_TouchUpInside(object sender, EventArgs e)
        {
            _SelectedCallerDetails.GetSelectedValue(Data);

            DismissViewControllerAsync(true);
        }

        void ReleaseDesignerOutlets()
        {
            if (btn_dismiss != null)
            {
                btn_dismiss.Dispose();
                btn_dismiss = null;
            }

            if (caller_detail_tableview != null)
            {
                caller_detail_tableview.Dispose();
                caller_detail_tableview = null;
            }
        }

        public class CallerDetailsTableViewSource : MvxTableViewSource
        {
            public CallerDetailsTableViewSource(UITableView tableView) : base(tableView)
            {
            }

            public override nint RowsInSection(UITableView tableview, nint section)
            {
                return CallerDetailViewController.Data.Count;
            }

            protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
            {
                UITableViewCell cell = tableView.DequeueReusableCell("cell") ?? new UITableViewCell();

                cell.TextLabel.Text = CallerDetailViewController.Data[indexPath.Row].Item1;

                if (CallerDetailViewController.Data[indexPath.Row].Item2)
                {
                    cell.Accessory = UITableViewCellAccessory.Checkmark;
                }
                else
                {
                    cell.Accessory = UITableViewCellAccessory.None;
                }

                return cell;
            }

            public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
            {
                UITableViewCell cell = tableView.DequeueReusableCell("cell") ?? new UITableViewCell();

                cell.Selected = !CallerDetailViewController.Data[indexPath.Row].Item2;

                CallerDetailViewController.Data[indexPath.Row] = Tuple.Create(CallerDetailViewController.Data[indexPath.Row].Item1, !CallerDetailViewController.Data[indexPath.Row].Item2);

                tableView.ReloadData();
            }
        }
    }
}
