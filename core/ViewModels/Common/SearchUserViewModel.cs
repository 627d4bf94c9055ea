using System;
using System.Collections.Generic;
using BraveRel.Contracts.Model;
using BraveRel.Core.Services;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace BraveRel.Contracts.Model
{
    // A person from the directory (users/search) or a visitor added as new.
    public class UserHRDetails
    {
        public string userName { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string FullName { get; set; }
        public string role { get; set; }
        public string department { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string company { get; set; }
        public string electricVehicleCharging { get; set; }
    }
}

namespace BraveRel.Core.ViewModels.Common
{
    // The user search. A screen asks with SearchUserViewModel.Ask(answer) then ShowViewModel<SearchUserViewModel>();
    // the chosen user (or a visitor added as new) goes to answer, and the search closes.
    public class SearchUserViewModel : MvxViewModel
    {
        static Action<UserHRDetails> answer;
        static SearchUserViewModel open;
        string searchText;
        List<UserHRDetails> searchList = new List<UserHRDetails>();
        int searches;

        public SearchUserViewModel()
        {
            open = this;
            SelectedUserCommand = new MvxCommand<UserHRDetails>(Choose, u => u != null);
            AddNewCommand = new MvxCommand(() => ShowViewModel<PreVisitRegister.AddNewVisitorViewModel>());
        }

        public static void Ask(Action<UserHRDetails> chosen) => answer = chosen;

        // Hands the user to the screen that asked, then closes the search (and any screen opened from it).
        public static void Answer(UserHRDetails user) => open?.Choose(user);

        public IMvxCommand SelectedUserCommand { get; }
        public IMvxCommand AddNewCommand { get; }

        public List<UserHRDetails> SearchList
        {
            get => searchList;
            set => SetProperty(ref searchList, value);
        }

        public string SearchText
        {
            get => searchText;
            set
            {
                if (SetProperty(ref searchText, value))
                    Search(value);
            }
        }

        async void Search(string text)
        {
            var mine = ++searches;
            var found = string.IsNullOrWhiteSpace(text) ? new List<UserHRDetails>()
                : await Mvx.Resolve<ApiClient>().GetAsync<List<UserHRDetails>>("users/search?q=" + Uri.EscapeDataString(text.Trim()));
            if (mine == searches && found != null)
                SearchList = found;
        }

        void Choose(UserHRDetails user)
        {
            var a = answer;
            answer = null;
            open = null;
            a?.Invoke(user);
            Close(this);
        }
    }
}
