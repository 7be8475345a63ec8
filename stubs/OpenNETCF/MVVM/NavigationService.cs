// Stand-in for OpenNETCF.MVVM's NavigationService (OpenNETCF.MVVM, not served here): a small working replacement.
// Keeps the registered view / view-model pairs, creates each view and each view model once (on first demand) and sets the
// view's BindingContext to its view model; navigates through the MAUI stand-in (Application.Current.MainPage and its Navigation).

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;

namespace OpenNETCF.MVVM
{
    public static class NavigationService
    {
        #region Members

        // The lock is held while a view or view model is built, so each is created once; it is reentrant, so a view's
        // constructor may ask for its view model and the view model's constructor for its view.
        private static readonly object m_syncRoot = new object();
        private static readonly Dictionary<Type, Type> m_viewModelTypeByView = new Dictionary<Type, Type>();
        private static readonly Dictionary<Type, Type> m_viewTypeByViewModel = new Dictionary<Type, Type>();
        private static readonly Dictionary<Type, Page> m_views = new Dictionary<Type, Page>();
        private static readonly Dictionary<Type, IViewModel> m_viewModels = new Dictionary<Type, IViewModel>();
        private static Page m_homeView;

        #endregion Members

        #region Registration and lookup

        public static void Register<TView, TViewModel>()
            where TView : Page
            where TViewModel : class, IViewModel, new()
        {
            lock (m_syncRoot)
            {
                m_viewModelTypeByView[typeof(TView)] = typeof(TViewModel);

                // A view model shared by several views answers the first view registered for it.
                if (!m_viewTypeByViewModel.ContainsKey(typeof(TViewModel)))
                {
                    m_viewTypeByViewModel[typeof(TViewModel)] = typeof(TView);
                }
            }
        }

        public static TView GetView<TView>()
            where TView : Page, new()
        {
            return (TView)GetView(typeof(TView));
        }

        public static TViewModel GetViewModel<TViewModel>()
            where TViewModel : class, IViewModel
        {
            return (TViewModel)GetViewModel(typeof(TViewModel));
        }

        // The view model registered for TView, or null when TView isn't registered.
        public static IViewModel GetViewModelForView<TView>()
            where TView : Page, new()
        {
            lock (m_syncRoot)
            {
                Type viewModelType;
                return m_viewModelTypeByView.TryGetValue(typeof(TView), out viewModelType) ? GetViewModel(viewModelType) : null;
            }
        }

        // The view registered for this view model's type, or null when none is; the view model becomes the instance of its type
        // when there is none yet (it is usually called from the view model's constructor).
        public static Page GetRegisteredView<TViewModel>(this TViewModel viewModel)
            where TViewModel : class, IViewModel
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            lock (m_syncRoot)
            {
                Type viewModelType = viewModel.GetType();
                Type viewType;
                if (!m_viewTypeByViewModel.TryGetValue(viewModelType, out viewType))
                {
                    return null;
                }
                if (!m_viewModels.ContainsKey(viewModelType))
                {
                    m_viewModels[viewModelType] = viewModel;
                }
                return GetView(viewType);
            }
        }

        // The view model registered for this view's type, or null when none is; the view becomes the instance of its type
        // when there is none yet (it is usually called from the view's constructor).
        public static IViewModel GetRegisteredViewModel<TView>(this TView view)
            where TView : Page, new()
        {
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view));
            }

            lock (m_syncRoot)
            {
                Type viewType = view.GetType();
                Type viewModelType;
                if (!m_viewModelTypeByView.TryGetValue(viewType, out viewModelType))
                {
                    return null;
                }
                if (!m_views.ContainsKey(viewType))
                {
                    m_views[viewType] = view;
                }
                return GetViewModel(viewModelType);
            }
        }

        private static Page GetView(Type viewType)
        {
            lock (m_syncRoot)
            {
                Page view;
                if (m_views.TryGetValue(viewType, out view))
                {
                    return view;
                }

                return RollBackOnFailure(() =>
                {
                    Page created = (Page)Create(viewType);

                    // The constructor may already have made itself the instance (through GetRegisteredViewModel).
                    Page stored;
                    if (!m_views.TryGetValue(viewType, out stored))
                    {
                        m_views[viewType] = created;
                        stored = created;
                    }

                    Type viewModelType;
                    if (stored == created && m_viewModelTypeByView.TryGetValue(viewType, out viewModelType))
                    {
                        created.BindingContext = GetViewModel(viewModelType);
                    }
                    return stored;
                });
            }
        }

        private static IViewModel GetViewModel(Type viewModelType)
        {
            lock (m_syncRoot)
            {
                IViewModel viewModel;
                if (m_viewModels.TryGetValue(viewModelType, out viewModel))
                {
                    return viewModel;
                }

                return RollBackOnFailure(() =>
                {
                    IViewModel created = (IViewModel)Create(viewModelType);

                    // The constructor may already have made itself the instance (through GetRegisteredView).
                    IViewModel stored;
                    if (!m_viewModels.TryGetValue(viewModelType, out stored))
                    {
                        m_viewModels[viewModelType] = created;
                        stored = created;
                    }
                    return stored;
                });
            }
        }

        // Runs a creation (under the lock). When it fails, the views and view models recorded while it ran are forgotten,
        // so that no half-built instance is kept and the next call starts again.
        private static T RollBackOnFailure<T>(Func<T> create)
        {
            HashSet<Type> viewsBefore = new HashSet<Type>(m_views.Keys);
            HashSet<Type> viewModelsBefore = new HashSet<Type>(m_viewModels.Keys);
            try
            {
                return create();
            }
            catch
            {
                foreach (Type key in m_views.Keys.Where(k => !viewsBefore.Contains(k)).ToList())
                {
                    m_views.Remove(key);
                }
                foreach (Type key in m_viewModels.Keys.Where(k => !viewModelsBefore.Contains(k)).ToList())
                {
                    m_viewModels.Remove(key);
                }
                throw;
            }
        }

        // Creates through the public parameterless constructor; a failing constructor's own exception is thrown.
        private static object Create(Type type)
        {
            if (type.GetConstructor(Type.EmptyTypes) == null)
            {
                throw new InvalidOperationException($"{type.FullName} can't be created by NavigationService: it has no public parameterless constructor.");
            }

            try
            {
                return Activator.CreateInstance(type);
            }
            catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        #endregion Registration and lookup

        #region Navigation

        // The navigation of the main page (of its Detail when the main page is a FlyoutPage); null while there is no main page.
        public static INavigation Navigation
        {
            get
            {
                Page mainPage = Application.Current?.MainPage;
                if (mainPage == null)
                {
                    return null;
                }

                FlyoutPage flyout = mainPage as FlyoutPage;
                if (flyout != null && flyout.Detail != null)
                {
                    return flyout.Detail.Navigation;
                }
                return mainPage.Navigation;
            }
        }

        // The page on top: the last modal page, else the last page of the navigation stack, else the main page.
        public static Page CurrentView
        {
            get
            {
                Page mainPage = Application.Current?.MainPage;
                if (mainPage == null)
                {
                    return null;
                }

                INavigation navigation = Navigation;
                if (navigation != null)
                {
                    if (navigation.ModalStack.Count > 0)
                    {
                        return navigation.ModalStack[navigation.ModalStack.Count - 1];
                    }
                    if (navigation.NavigationStack.Count > 0)
                    {
                        return navigation.NavigationStack[navigation.NavigationStack.Count - 1];
                    }
                }
                return mainPage;
            }
        }

        public static void SetHomeView<TView>(bool wrapInNavigationPage, bool showImmediately)
            where TView : Page, new()
        {
            TView view = GetView<TView>();
            Page home = wrapInNavigationPage ? new NavigationPage(view) : (Page)view;
            lock (m_syncRoot)
            {
                m_homeView = home;
            }

            if (showImmediately)
            {
                RequireApplication().MainPage = home;
            }
        }

        public static Task ShowHome()
        {
            Page home;
            lock (m_syncRoot)
            {
                home = m_homeView;
            }
            if (home == null)
            {
                throw new InvalidOperationException("NavigationService.ShowHome: no home view has been set (SetHomeView).");
            }

            // the home view at its root, as it was first shown
            home.Navigation.PopToRootAsync(false);
            RequireApplication().MainPage = home;
            return Task.CompletedTask;
        }

        public static Task NavigateForward<TView>()
            where TView : Page, new()
        {
            return NavigateForward<TView>(true);
        }

        public static Task NavigateForward<TView>(bool animate)
            where TView : Page, new()
        {
            TView view = GetView<TView>();
            return RequireNavigation().PushAsync(view, animate);
        }

        public static Task ShowModal<TView>(bool animate)
            where TView : Page, new()
        {
            TView view = GetView<TView>();
            return RequireNavigation().PushModalAsync(view, animate);
        }

        public static Task NavigateBack(bool animate)
        {
            return RequireNavigation().PopAsync(animate);
        }

        private static Application RequireApplication()
        {
            Application application = Application.Current;
            if (application == null)
            {
                throw new InvalidOperationException("NavigationService: there is no Application.Current.");
            }
            return application;
        }

        private static INavigation RequireNavigation()
        {
            INavigation navigation = Navigation;
            if (navigation == null)
            {
                throw new InvalidOperationException("NavigationService: there is no Application.Current.MainPage to navigate from.");
            }
            return navigation;
        }

        #endregion Navigation

        #region Alerts

        public static Task DisplayAlert(string title, string message, string cancel)
        {
            return RequireCurrentView().DisplayAlert(title, message, cancel);
        }

        public static Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            return RequireCurrentView().DisplayAlert(title, message, accept, cancel);
        }

        private static Page RequireCurrentView()
        {
            Page page = CurrentView;
            if (page == null)
            {
                throw new InvalidOperationException("NavigationService.DisplayAlert: there is no Application.Current.MainPage to show the alert on.");
            }
            return page;
        }

        #endregion Alerts
    }
}
