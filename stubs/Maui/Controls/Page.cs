// Stand-in for Microsoft.Maui.Controls' Page, ContentPage, FlyoutPage, NavigationPage and INavigation.
// Each page has a Navigation backed by plain lists (a page pushed onto a navigation shares it, as pages inside a
// NavigationPage do); DisplayAlert records its alert in Page.Alerts and answers with the accept button; the host
// raises Appearing/Disappearing with SendAppearing/SendDisappearing. Nothing is shown.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Maui.Controls
{
    public class Page : VisualElement
    {
        // Every alert any page displayed, oldest first. Lock the list to read it while the app runs.
        public static readonly List<Alert> Alerts = new List<Alert>();

        public Page()
        {
            Navigation = new PageNavigation(this);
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

        // MAUI calls these when the page comes on and goes off screen; here the host does.
        public void SendAppearing()
        {
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
        }

        public void SendDisappearing()
        {
            OnDisappearing();
            Disappearing?.Invoke(this, EventArgs.Empty);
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

        public bool IsPresented { get; set; }
    }

    public class NavigationPage : Page
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.Create("HasNavigationBar", typeof(bool), typeof(NavigationPage), true);

        // The root is the bottom of this page's navigation stack.
        public NavigationPage(Page root)
        {
            var navigation = new PageNavigation(root);
            Navigation = navigation;
            root.Navigation = navigation;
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

    // A navigation stack whose first page is the root (never popped) and a modal stack on top of it.
    internal sealed class PageNavigation : INavigation
    {
        private readonly object m_lock = new object();
        private readonly List<Page> m_stack = new List<Page>();
        private readonly List<Page> m_modalStack = new List<Page>();

        public PageNavigation(Page root)
        {
            m_stack.Add(root);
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
            lock (m_lock)
            {
                m_stack.Add(page);
            }
            page.Navigation = this;
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync()
        {
            return PopAsync(true);
        }

        public Task<Page> PopAsync(bool animated)
        {
            lock (m_lock)
            {
                return Task.FromResult(RemoveLast(m_stack, 1));
            }
        }

        public Task PopToRootAsync()
        {
            return PopToRootAsync(true);
        }

        public Task PopToRootAsync(bool animated)
        {
            lock (m_lock)
            {
                m_stack.RemoveRange(1, m_stack.Count - 1);
            }
            return Task.CompletedTask;
        }

        public Task PushModalAsync(Page page)
        {
            return PushModalAsync(page, true);
        }

        public Task PushModalAsync(Page page, bool animated)
        {
            lock (m_lock)
            {
                m_modalStack.Add(page);
            }
            page.Navigation = this;
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync()
        {
            return PopModalAsync(true);
        }

        public Task<Page> PopModalAsync(bool animated)
        {
            lock (m_lock)
            {
                return Task.FromResult(RemoveLast(m_modalStack, 0));
            }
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
