/*
 * Holds one action-list entry's name and its new and total counts, and raises PropertyChanged for
 * every property that a change affects so bound views refresh. DisplayName and HasNew are computed
 * from the counts, so setting NewCount also announces both, and setting TotalCount or
 * DisplayNameFormat announces DisplayName. Update copies the counts from a DataItemCounts, and
 * Reset zeroes them, which is also what happens when Update gets null.
 */
using System.ComponentModel;
using Zalretor.Chauffeur.Entities;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// One entry of the home page's action list: what it is called and how many of its items there are and are new.
    /// DisplayName is the count shown beside the name, made from DisplayNameFormat with {0} = NewCount and {1} = TotalCount.
    /// </summary>
    public class ActionItem : INotifyPropertyChanged
    {
        public const string DefaultDisplayNameFormat = "{0}/{1}";

        private string m_name;
        private string m_displayNameFormat = DefaultDisplayNameFormat;
        private int m_newCount;
        private int m_totalCount;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get { return m_name; }
            set
            {
                // Unlike the counts, Name and DisplayNameFormat raise events even when they are
                // set to the value they already hold.
                m_name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public string DisplayNameFormat
        {
            get { return m_displayNameFormat; }
            set
            {
                m_displayNameFormat = value;
                RaisePropertyChanged(nameof(DisplayNameFormat));
                RaisePropertyChanged(nameof(DisplayName));
            }
        }

        public int NewCount
        {
            get { return m_newCount; }
            set
            {
                // This check means an Update call with unchanged counts raises no events.
                if (m_newCount != value)
                {
                    m_newCount = value;
                    RaisePropertyChanged(nameof(NewCount));
                    RaisePropertyChanged(nameof(HasNew));
                    RaisePropertyChanged(nameof(DisplayName));
                }
            }
        }

        public int TotalCount
        {
            get { return m_totalCount; }
            set
            {
                if (m_totalCount != value)
                {
                    m_totalCount = value;
                    RaisePropertyChanged(nameof(TotalCount));
                    RaisePropertyChanged(nameof(DisplayName));
                }
            }
        }

        public bool HasNew
        {
            get { return m_newCount > 0; }
        }

        public string DisplayName
        {
            // A null format falls back to the default, so NewCount 2 and TotalCount 7 show "2/7".
            // A format with a placeholder beyond {1} makes string.Format throw FormatException.
            get { return string.Format(m_displayNameFormat ?? DefaultDisplayNameFormat, m_newCount, m_totalCount); }
        }

        public void Update(DataItemCounts counts)
        {
            if (counts == null)
            {
                Reset();
                return;
            }

            NewCount = counts.NewItems;
            TotalCount = counts.TotalItems;
        }

        public void Reset()
        {
            NewCount = 0;
            TotalCount = 0;
        }

        public override string ToString()
        {
            return Name;
        }

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
