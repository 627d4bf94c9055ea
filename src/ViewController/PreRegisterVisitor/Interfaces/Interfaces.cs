/*
 * Declares two single-method contracts for removing one object, an AdditionalVisitsList or a
 * UserHRDetails.
 */
using BraveRel.Contracts.Model;
using BraveRel.Contracts.Model.PreRegisterVisitor;

namespace BraveRel.iOS.ViewController.PreRegisterVisitor.Interfaces
{
    public interface IRemoveItem
    {
        void RemoveObj(AdditionalVisitsList visitsList);
    } 
    
    public interface IRemoveUser
    {
        void RemoveObj(UserHRDetails removeUser);
    }
}
