/*
 * A lookup picker that shows each fraud contact type's contactType text, sends it when picked, and
 * gives the row index as Id.
 */
using System.Collections.Generic;
using BraveRel.Contracts.Model;
using BraveRel.iOS.ViewController.PreRegisterVisitor.PickerModel;

namespace BraveRel.iOS.ViewController.Fraud.PickerModel
{
    // The fraud contact types (lookup "fraudContactTypes").
    public class FaudulentContactTypesPickerModel : LookupPickerModel<FraudContactTypeModel>
    {
        public FaudulentContactTypesPickerModel(List<FraudContactTypeModel> values) : base(values, v => v.contactType)
        {
        }
    }
}
