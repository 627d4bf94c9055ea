/*
 * Two lookup pickers that only choose which property of each row is shown and sent: ThreatClass
 * for threat classes and Tpclass for person classes. The event's Id is the row index.
 */
using System.Collections.Generic;
using BraveRel.Contracts.Model;
using BraveRel.iOS.ViewController.PreRegisterVisitor.PickerModel;

namespace BraveRel.iOS.ViewController.CustomerThreat.PickerModel
{
    public class ClassificationOfThreatPickerModel : LookupPickerModel<ThreatClassModel>
    {
        public ClassificationOfThreatPickerModel(List<ThreatClassModel> values) : base(values, v => v.ThreatClass)
        {
        }
    }

    public class ClassificationOfPersonPickerModel : LookupPickerModel<PersonClassModel>
    {
        public ClassificationOfPersonPickerModel(List<PersonClassModel> values) : base(values, v => v.Tpclass)
        {
        }
    }
}
