/*
 * Tracks visited URIs on a stack to give the app a back action on top of NavigationManager. The
 * stack starts with the current URI. Each LocationChanged pushes the new location unless it
 * matches the top, and NavigateBack pops the current entry and navigates to the one below it. The
 * service also records whether the location is the base URI and raises NavigationCompleted after
 * each change.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using System;
using System.Collections.Generic;

namespace ZENLARIX.Mobile.Services
{
    public class NavigationService : IDisposable
    {
        private readonly NavigationManager _navigationManager;
        private readonly Stack<string> history;

        public event EventHandler NavigationCompleted;
        public bool IsHomePage { get; set; }

        public NavigationService(NavigationManager navigationManager)
        {
            _navigationManager = navigationManager;
            history = new Stack<string>();
            history.Push(_navigationManager.Uri);

            _navigationManager.LocationChanged += OnLocationChanged;

            IsHomePage = true;
        }

        public void NavigateTo(string url)
        {
            _navigationManager.NavigateTo(url);
        }

        public bool CanNavigateBack
        {
            get
            {
                return history.Count > 1;
            }
        }

        public void NavigateBack()
        {
            if (!CanNavigateBack)
            {
                return;
            }

            // Example: with history A, B, C, popping C leaves B on top. Navigating to B then
            // raises LocationChanged with B, which matches the top and so is not pushed again.
            history.Pop();
            var previousUrl = history.Peek();
            _navigationManager.NavigateTo(previousUrl);
        }

        private void OnLocationChanged(object sender, LocationChangedEventArgs e)
        {
            // This is an exact string comparison, so the base URI with a query or fragment does
            // not count as home.
            IsHomePage = _navigationManager.BaseUri == e.Location;
            var currentUrl = history.Peek() ?? string.Empty;

            if (currentUrl != e.Location)
            {
                history.Push(e.Location);
            }

            NavigationCompleted?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            // Unsubscribes so the NavigationManager stops calling into this disposed service.
            _navigationManager.LocationChanged -= OnLocationChanged;
        }
    }
}
