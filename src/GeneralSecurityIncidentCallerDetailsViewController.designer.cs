// WARNING
//
// This file has been generated automatically by Xamarin Studio Business to store
// outlets and actions made in the UI designer. If it is removed, they will be
// lost. Manual changes to this file may not be handled correctly.
//
using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
	[Register ("GeneralSecurityIncidentCallerDetailsViewController")]
	partial class GeneralSecurityIncidentCallerDetailsViewController
	{
		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		PositiveActionButton btn_next { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UILabel lbl_classification_of_person { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UILabel lbl_date_time { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UILabel lbl_lead_or_supervisor_name { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UILabel lbl_person_threat_from { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UIView progressLevelView { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UIView titleContainerView { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		BraveRel.iOS.CustomControls.CustomTextFieldCalendarView txt_date_time { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		BraveRel.iOS.CustomControls.CustomTextFieldUserSearch txt_lead_supervisor_name { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		BraveRel.iOS.CustomControls.CustomTextFieldUserSearch txt_person_threat_from { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		BraveRel.iOS.CustomControls.CustomTextFieldDropdownView txt_reporting_incident { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (btn_next != null) {
				btn_next.Dispose ();
				btn_next = null;
			}

			if (lbl_classification_of_person != null) {
				lbl_classification_of_person.Dispose ();
				lbl_classification_of_person = null;
			}

			if (lbl_date_time != null) {
				lbl_date_time.Dispose ();
				lbl_date_time = null;
			}

			if (lbl_lead_or_supervisor_name != null) {
				lbl_lead_or_supervisor_name.Dispose ();
				lbl_lead_or_supervisor_name = null;
			}

			if (lbl_person_threat_from != null) {
				lbl_person_threat_from.Dispose ();
				lbl_person_threat_from = null;
			}

			if (progressLevelView != null) {
				progressLevelView.Dispose ();
				progressLevelView = null;
			}

			if (titleContainerView != null) {
				titleContainerView.Dispose ();
				titleContainerView = null;
			}

			if (txt_date_time != null) {
				txt_date_time.Dispose ();
				txt_date_time = null;
			}

			if (txt_lead_supervisor_name != null) {
				txt_lead_supervisor_name.Dispose ();
				txt_lead_supervisor_name = null;
			}

			if (txt_person_threat_from != null) {
				txt_person_threat_from.Dispose ();
				txt_person_threat_from = null;
			}

			if (txt_reporting_incident != null) {
				txt_reporting_incident.Dispose ();
				txt_reporting_incident = null;
			}
		}
	}
}
