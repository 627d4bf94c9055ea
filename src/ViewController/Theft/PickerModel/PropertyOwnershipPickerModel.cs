/*
 * A lookup picker over ownership kinds; it shows and sends each row's propertyOwnership1 text,
 * with the row index as Id.
 */
using System.Collections.Generic;
using BraveRel.Contracts.Model;
using BraveRel.iOS.ViewController.PreRegisterVisitor.PickerModel;

namespace BraveRel.iOS.ViewController.Theft.PickerModel
{
    // The kinds of property ownership (lookup "ownershipTypes").
    public class PropertyOwnershipPickerModel : LookupPickerModel<PropertyOwnershipModel>
    {
        public PropertyOwnershipPickerModel(List<PropertyOwnershipModel> values) : base(values, v => v.propertyOwnership1)
        {
        }
    }
}
