using System;
using Microsoft.Maui.Controls;
using Zalretor.Chauffeur.Constants;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// A page that tells when the device turns: OrientationChanged fires when its size goes from
    /// taller than wide to wider than tall, or back.
    /// </summary>
    public class ChauffeurContentPage : ContentPage
    {
        private Orientation? m_orientation;

        public event Action<Orientation> OrientationChanged;

        public Orientation CurrentOrientation
        {
            get { return m_orientation ?? Orientation.Portrait; }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width <= 0 || height <= 0)
            {
                return;
            }

            var orientation = width > height ? Orientation.Landscape : Orientation.Portrait;
            if (m_orientation != orientation)
            {
                m_orientation = orientation;
                OrientationChanged?.Invoke(orientation);
            }
        }
    }
}
