using System.Collections.Generic;
using BraveRel.Contracts.Model;
using BraveRel.iOS.ViewController.PreRegisterVisitor.PickerModel;

namespace BraveRel.iOS.ViewController.Theft.PickerModel
{
    // The districts (lookup "districts"); shared by the theft, customer threat and general security incident reports.
    public class IncidentDistrictPickerModel : LookupPickerModel<DistrictModel>
    {
        public IncidentDistrictPickerModel(List<DistrictModel> values) : base(values, v => v.districtName)
        {
        }
    }
}
