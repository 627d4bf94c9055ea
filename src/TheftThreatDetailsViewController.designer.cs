using System.CodeDom.Compiler;
using Foundation;
using BraveRel.iOS.CustomControls;
using UIKit;

namespace BraveRel.iOS
{
    partial class TheftThreatDetailsViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel address_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_Next { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_Previous { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel camera_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel city_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel datediscoverd_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel description_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel description_of_npi_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel descriptionofcircumstances_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel district_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel dollarvalue_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel lastseen_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel location_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel make_of_property_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel modelnumber_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel msnumber_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel npiinfo_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel ownership_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelViews { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView radio_NPI_no { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView radio_NPI_yes { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel serialnumber_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel state_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_camera_at_sight { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_DateDiscovered { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_DatePropertyLastSeen { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_DescribeCircumstances { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_DescriptionNPI { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_DescriptionOfProperty { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_DollarValue { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_IncidentAddress { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_IncidentCity { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_IncidentDistrict { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_IncidentLocation { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_IncidentState { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_IncidentZipCode { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_MakeOfProperty { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_ModelNumber { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_MSNumber { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_PropertyOwnership { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_SerialNumber { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel typeofloss_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView TypeOfLoss_No { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView TypeOfLoss_Yes { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel zipcode_caption { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (address_caption != null)
            {
                address_caption.Dispose();
                address_caption = null;
            }

            if (btn_Next != null)
            {
                btn_Next.Dispose();
                btn_Next = null;
            }

            if (btn_Previous != null)
            {
                btn_Previous.Dispose();
                btn_Previous = null;
            }

            if (camera_caption != null)
            {
                camera_caption.Dispose();
                camera_caption = null;
            }

            if (city_caption != null)
            {
                city_caption.Dispose();
                city_caption = null;
            }

            if (datediscoverd_caption != null)
            {
                datediscoverd_caption.Dispose();
                datediscoverd_caption = null;
            }

            if (description_caption != null)
            {
                description_caption.Dispose();
                description_caption = null;
            }

            if (description_of_npi_caption != null)
            {
                description_of_npi_caption.Dispose();
                description_of_npi_caption = null;
            }

            if (descriptionofcircumstances_caption != null)
            {
                descriptionofcircumstances_caption.Dispose();
                descriptionofcircumstances_caption = null;
            }

            if (district_caption != null)
            {
                district_caption.Dispose();
                district_caption = null;
            }

            if (dollarvalue_caption != null)
            {
                dollarvalue_caption.Dispose();
                dollarvalue_caption = null;
            }

            if (lastseen_caption != null)
            {
                lastseen_caption.Dispose();
                lastseen_caption = null;
            }

            if (location_caption != null)
            {
                location_caption.Dispose();
                location_caption = null;
            }

            if (make_of_property_caption != null)
            {
                make_of_property_caption.Dispose();
                make_of_property_caption = null;
            }

            if (modelnumber_caption != null)
            {
                modelnumber_caption.Dispose();
                modelnumber_caption = null;
            }

            if (msnumber_caption != null)
            {
                msnumber_caption.Dispose();
                msnumber_caption = null;
            }

            if (npiinfo_caption != null)
            {
                npiinfo_caption.Dispose();
                npiinfo_caption = null;
            }

            if (ownership_caption != null)
            {
                ownership_caption.Dispose();
                ownership_caption = null;
            }

            if (progressLevelViews != null)
            {
                progressLevelViews.Dispose();
                progressLevelViews = null;
            }

            if (radio_NPI_no != null)
            {
                radio_NPI_no.Dispose();
                radio_NPI_no = null;
            }

            if (radio_NPI_yes != null)
            {
                radio_NPI_yes.Dispose();
                radio_NPI_yes = null;
            }

            if (serialnumber_caption != null)
            {
                serialnumber_caption.Dispose();
                serialnumber_caption = null;
            }

            if (state_caption != null)
            {
                state_caption.Dispose();
                state_caption = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_camera_at_sight != null)
            {
                txt_camera_at_sight.Dispose();
                txt_camera_at_sight = null;
            }

            if (txt_DateDiscovered != null)
            {
                txt_DateDiscovered.Dispose();
                txt_DateDiscovered = null;
            }

            if (txt_DatePropertyLastSeen != null)
            {
                txt_DatePropertyLastSeen.Dispose();
                txt_DatePropertyLastSeen = null;
            }

            if (txt_DescribeCircumstances != null)
            {
                txt_DescribeCircumstances.Dispose();
                txt_DescribeCircumstances = null;
            }

            if (txt_DescriptionNPI != null)
            {
                txt_DescriptionNPI.Dispose();
                txt_DescriptionNPI = null;
            }

            if (txt_DescriptionOfProperty != null)
            {
                txt_DescriptionOfProperty.Dispose();
                txt_DescriptionOfProperty = null;
            }

            if (txt_DollarValue != null)
            {
                txt_DollarValue.Dispose();
                txt_DollarValue = null;
            }

            if (txt_IncidentAddress != null)
            {
                txt_IncidentAddress.Dispose();
                txt_IncidentAddress = null;
            }

            if (txt_IncidentCity != null)
            {
                txt_IncidentCity.Dispose();
                txt_IncidentCity = null;
            }

            if (txt_IncidentDistrict != null)
            {
                txt_IncidentDistrict.Dispose();
                txt_IncidentDistrict = null;
            }

            if (txt_IncidentLocation != null)
            {
                txt_IncidentLocation.Dispose();
                txt_IncidentLocation = null;
            }

            if (txt_IncidentState != null)
            {
                txt_IncidentState.Dispose();
                txt_IncidentState = null;
            }

            if (txt_IncidentZipCode != null)
            {
                txt_IncidentZipCode.Dispose();
                txt_IncidentZipCode = null;
            }

            if (txt_MakeOfProperty != null)
            {
                txt_MakeOfProperty.Dispose();
                txt_MakeOfProperty = null;
            }

            if (txt_ModelNumber != null)
            {
                txt_ModelNumber.Dispose();
                txt_ModelNumber = null;
            }

            if (txt_MSNumber != null)
            {
                txt_MSNumber.Dispose();
                txt_MSNumber = null;
            }

            if (txt_PropertyOwnership != null)
            {
                txt_PropertyOwnership.Dispose();
                txt_PropertyOwnership = null;
            }

            if (txt_SerialNumber != null)
            {
                txt_SerialNumber.Dispose();
                txt_SerialNumber = null;
            }

            if (typeofloss_caption != null)
            {
                typeofloss_caption.Dispose();
                typeofloss_caption = null;
            }

            if (TypeOfLoss_No != null)
            {
                TypeOfLoss_No.Dispose();
                TypeOfLoss_No = null;
            }

            if (TypeOfLoss_Yes != null)
            {
                TypeOfLoss_Yes.Dispose();
                TypeOfLoss_Yes = null;
            }

            if (zipcode_caption != null)
            {
                zipcode_caption.Dispose();
                zipcode_caption = null;
            }
        }
    }
}
