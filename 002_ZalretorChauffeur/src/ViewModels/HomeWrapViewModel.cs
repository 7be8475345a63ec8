/*
 * Backs the home wrapper view and adds nothing beyond its base class.
 */
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Services;
using Zalretor.Chauffeur.Views;
using OpenNETCF.MVVM;
using OpenNETCF.IoC;

namespace Zalretor.Chauffeur.ViewModels
{
    class HomeWrapViewModel : ViewModelBase
    {
        #region Constructor / Destructor

        /// <summary>
        /// Passes 0 to the base constructor.
        /// </summary>
        public HomeWrapViewModel()
            : base(0)
        {
        }

        #endregion

    }
}
