using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// A list whose rows alternate background colours (EvenRowColor, OddRowColor), so long lists stay readable.
    /// The caching-strategy constructor lets XAML set CachingStrategy on it, as on a ListView.
    /// </summary>
    public class ListViewRowColor : ListView
    {
        public static readonly Color DefaultEvenRowColor = Color.FromArgb("#DEDEDE");
        public static readonly Color DefaultOddRowColor = Color.FromArgb("#F5F5F5");

        public ListViewRowColor()
        {
        }

        public ListViewRowColor([Parameter("CachingStrategy")] ListViewCachingStrategy cachingStrategy) : base(cachingStrategy)
        {
        }

        public Color EvenRowColor { get; set; } = DefaultEvenRowColor;
        public Color OddRowColor { get; set; } = DefaultOddRowColor;

        protected override void SetupContent(Cell content, int index)
        {
            base.SetupContent(content, index);

            if (content is ViewCell viewCell && viewCell.View != null)
            {
                viewCell.View.BackgroundColor = index % 2 == 0 ? EvenRowColor : OddRowColor;
            }
        }
    }
}
