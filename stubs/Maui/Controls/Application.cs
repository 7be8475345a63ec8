// Stand-in for Microsoft.Maui.Controls' Application and Window: Current is a plain static (set by MauiAppBuilder.Build),
// MainPage a plain property whose page appears when set (the page it replaces disappears); the base CreateWindow
// returns a Window holding the MainPage.
namespace Microsoft.Maui.Controls
{
    public class Application : Element
    {
        private ResourceDictionary m_resources;
        private Page m_mainPage;

        public Application()
        {
        }

        public static Application Current { get; set; }

        public Page MainPage
        {
            get { return m_mainPage; }
            set
            {
                Page old = m_mainPage;
                if (old == value)
                {
                    return;
                }
                m_mainPage = value;
                old?.SendDisappearing();
                value?.SendAppearing();
            }
        }

        // Created on first use, as in MAUI.
        public ResourceDictionary Resources
        {
            get { return m_resources ??= new ResourceDictionary(); }
            set { m_resources = value; }
        }

        // There is no process to end for a hosted app: nothing happens.
        public void Quit()
        {
        }

        protected virtual Window CreateWindow(IActivationState activationState)
        {
            return new Window(MainPage);
        }

        internal Window CallCreateWindow(IActivationState activationState)
        {
            return CreateWindow(activationState);
        }
    }

    public class Window : Element
    {
        public Window()
        {
        }

        public Window(Page page)
        {
            Page = page;
        }

        public Page Page { get; set; }
    }
}
