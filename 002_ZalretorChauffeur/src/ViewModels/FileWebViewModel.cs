/*
 * Holds the URL for a web view page and whether its navigation bar is hidden, switching that flag
 * with the page's orientation.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using OpenNETCF.IoC;
using System.Threading.Tasks;using OpenNETCF.MVVM;using Zalretor.Chauffeur.Services;using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Controls;

namespace Zalretor.Chauffeur.ViewModels
{
    public class FileWebViewModel : ViewModelBase
    {
        #region Ctr
        public FileWebViewModel()
        {
            // Orientation tracking is wired only when the registered view is a
            // ChauffeurContentPage; otherwise HideNavBar keeps its initial value of true.
            if(NavigationService.GetRegisteredView(this) is ChauffeurContentPage view)
            {
                // Landscape hides the nav bar, and any other orientation shows it.
                view.OrientationChanged += orientation => HideNavBar = orientation == Orientation.Landscape;
            }
        }
        #endregion

        #region Properties
        string m_url;
        public string URL
        {
            get
            {
                return m_url;
            }
            set
            {
                m_url = value;
                RaisePropertyChanged("URL");
            }
        }

        /// <summary>
        /// Starts hidden until the first orientation change says otherwise.
        /// </summary>
        private bool m_hideNavBar = true;
        public bool HideNavBar
        {
            get
            {
                return m_hideNavBar;
            }
            set
            {
                // Notifies only on a real change, so repeated orientation events with the same
                // result raise nothing.
                if(m_hideNavBar != value)
                {
                    m_hideNavBar = value;
                    RaisePropertyChanged("HideNavBar");
                }
            }
        }

        #endregion //#region Properties
    }

}
