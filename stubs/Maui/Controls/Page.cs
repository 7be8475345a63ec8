// Stand-in for Microsoft.Maui.Controls' Page, ContentPage, FlyoutPage, NavigationPage and INavigation.
// Each page has a Navigation backed by plain lists (a page pushed onto a navigation shares it, as pages inside a
// NavigationPage do); DisplayAlert records its alert in Page.Alerts and answers with the accept button. As in MAUI,
// a page raises Appearing when it comes on screen (set as the MainPage, pushed, shown modally or shown again after a
// pop; a NavigationPage's top page and a FlyoutPage's Flyout and Detail with their page) and Disappearing when it
// goes off. Nothing is shown.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.Maui.Controls
{
    public class Page : VisualElement
    {
        // Every alert any page displayed, oldest first. Lock the list to read it while the app runs.
        public static readonly List<Alert> Alerts = new List<Alert>();

        public Page()
        {
            Navigation = new PageNavigation(this, this);
        }

        public event EventHandler Appearing;

        public event EventHandler Disappearing;

        public INavigation Navigation { get; internal set; }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            Record(new Alert(title, message, null, cancel));
            return Task.CompletedTask;
        }

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            Record(new Alert(title, message, accept, cancel));
            return Task.FromResult(true);
        }

        // Called when the page comes on and goes off screen; the pages it shows come and go with it.
        public void SendAppearing()
        {
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
            foreach (Page page in ShownPages())
            {
                page.SendAppearing();
            }
        }

        public void SendDisappearing()
        {
            OnDisappearing();
            Disappearing?.Invoke(this, EventArgs.Empty);
            foreach (Page page in ShownPages())
            {
                page.SendDisappearing();
            }
        }

        // The pages this page shows inside itself.
        internal virtual IEnumerable<Page> ShownPages()
        {
            return Enumerable.Empty<Page>();
        }

        protected virtual void OnAppearing()
        {
        }

        protected virtual void OnDisappearing()
        {
        }

        protected virtual bool OnBackButtonPressed()
        {
            return false;
        }

        private static void Record(Alert alert)
        {
            lock (Alerts)
            {
                Alerts.Add(alert);
            }
        }

        // One displayed alert: Accept is null for the one-button form.
        public sealed record Alert(string Title, string Message, string Accept, string Cancel);
    }

    public class ContentPage : Page
    {
        public ContentPage()
        {
        }

        public View Content { get; set; }
    }

    public class FlyoutPage : Page
    {
        public FlyoutPage()
        {
        }

        public Page Flyout { get; set; }

        public Page Detail { get; set; }

        internal override IEnumerable<Page> ShownPages()
        {
            return new[] { Flyout, Detail }.Where(p => p != null);
        }

        public bool IsPresented { get; set; }
    }

    public class NavigationPage : Page
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.Create("HasNavigationBar", typeof(bool), typeof(NavigationPage), true);

        // The root is the bottom of this page's navigation stack.
        public NavigationPage(Page root)
        {
            var navigation = new PageNavigation(root, this);
            Navigation = navigation;
            root.Navigation = navigation;
        }

        // The page on top of its navigation.
        internal override IEnumerable<Page> ShownPages()
        {
            return new[] { ((PageNavigation)Navigation).Top() };
        }

        public static void SetHasNavigationBar(BindableObject page, bool value)
        {
            page.SetValue(HasNavigationBarProperty, value);
        }
    }

    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }

        IReadOnlyList<Page> ModalStack { get; }

        Task PushAsync(Page page);

        Task PushAsync(Page page, bool animated);

        Task<Page> PopAsync();

        Task<Page> PopAsync(bool animated);

        Task PopToRootAsync();

        Task PopToRootAsync(bool animated);

        Task PushModalAsync(Page page);

        Task PushModalAsync(Page page, bool animated);

        Task<Page> PopModalAsync();

        Task<Page> PopModalAsync(bool animated);
    }

    // A navigation stack whose first page is the root (never popped) and a modal stack on top of it. While its owner
    // (the NavigationPage, or the page itself) is the main page, the page that comes on top appears and the one it
    // covers or that leaves disappears.
    internal sealed class PageNavigation : INavigation
    {
        private readonly object m_lock = new object();
        private readonly List<Page> m_stack = new List<Page>();
        private readonly List<Page> m_modalStack = new List<Page>();
        private readonly Page m_owner;

        public PageNavigation(Page root, Page owner)
        {
            m_stack.Add(root);
            m_owner = owner;
        }

        public IReadOnlyList<Page> NavigationStack
        {
            get
            {
                lock (m_lock)
                {
                    return m_stack.ToArray();
                }
            }
        }

        public IReadOnlyList<Page> ModalStack
        {
            get
            {
                lock (m_lock)
                {
                    return m_modalStack.ToArray();
                }
            }
        }

        public Task PushAsync(Page page)
        {
            return PushAsync(page, true);
        }

        public Task PushAsync(Page page, bool animated)
        {
            return Push(m_stack, page);
        }

        public Task<Page> PopAsync()
        {
            return PopAsync(true);
        }

        public Task<Page> PopAsync(bool animated)
        {
            return Pop(m_stack, 1);
        }

        public Task PopToRootAsync()
        {
            return PopToRootAsync(true);
        }

        public Task PopToRootAsync(bool animated)
        {
            Page popped = null;
            lock (m_lock)
            {
                if (m_stack.Count > 1 && m_modalStack.Count == 0)
                {
                    popped = m_stack[m_stack.Count - 1];
                }
                m_stack.RemoveRange(1, m_stack.Count - 1);
            }
            Switch(popped, popped == null ? null : m_stack[0]);
            return Task.CompletedTask;
        }

        public Task PushModalAsync(Page page)
        {
            return PushModalAsync(page, true);
        }

        public Task PushModalAsync(Page page, bool animated)
        {
            return Push(m_modalStack, page);
        }

        public Task<Page> PopModalAsync()
        {
            return PopModalAsync(true);
        }

        public Task<Page> PopModalAsync(bool animated)
        {
            return Pop(m_modalStack, 0);
        }

        // The page on top: the last modal page, else the last page of the stack.
        internal Page Top()
        {
            lock (m_lock)
            {
                return m_modalStack.Count > 0 ? m_modalStack[m_modalStack.Count - 1] : m_stack[m_stack.Count - 1];
            }
        }

        // Puts the page on top of the stack or the modal stack; the page it covers disappears.
        private Task Push(List<Page> pages, Page page)
        {
            Page covered;
            lock (m_lock)
            {
                covered = Top();
                pages.Add(page);
            }
            page.Navigation = this;
            Switch(covered, page);
            return Task.CompletedTask;
        }

        // Takes the last page off the stack or the modal stack (keeping keep pages); the page now on top appears.
        private Task<Page> Pop(List<Page> pages, int keep)
        {
            Page popped;
            Page shown;
            lock (m_lock)
            {
                popped = RemoveLast(pages, keep);
                shown = Top();
            }
            Switch(popped, shown);
            return Task.FromResult(popped);
        }

        // The page that leaves disappears and the one now on top appears, while this navigation is on screen.
        private void Switch(Page leaving, Page coming)
        {
            if (leaving == null || leaving == coming || Application.Current?.MainPage != m_owner)
            {
                return;
            }
            leaving.SendDisappearing();
            coming?.SendAppearing();
        }

        // Removes and returns the last page, or null when no more than keep pages are left.
        private static Page RemoveLast(List<Page> pages, int keep)
        {
            if (pages.Count <= keep)
            {
                return null;
            }
            var page = pages[pages.Count - 1];
            pages.RemoveAt(pages.Count - 1);
            return page;
        }
    }
}
