// Stand-in for Microsoft.Maui.Controls' Command and Command<T>: Execute runs the delegate, CanExecute asks the
// optional predicate (true without one).
using System;
using System.Windows.Input;

namespace Microsoft.Maui.Controls
{
    public class Command : ICommand
    {
        private readonly Action<object> m_execute;
        private readonly Func<object, bool> m_canExecute;

        public Command(Action execute)
            : this(_ => execute())
        {
            if (execute == null)
            {
                throw new ArgumentNullException(nameof(execute));
            }
        }

        public Command(Action<object> execute)
        {
            m_execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public Command(Action execute, Func<bool> canExecute)
            : this(execute)
        {
            if (canExecute == null)
            {
                throw new ArgumentNullException(nameof(canExecute));
            }
            m_canExecute = _ => canExecute();
        }

        public Command(Action<object> execute, Func<object, bool> canExecute)
            : this(execute)
        {
            m_canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute));
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return m_canExecute == null || m_canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            m_execute(parameter);
        }

        public void ChangeCanExecute()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A parameter that is not a T makes Execute throw InvalidCastException here, and CanExecute
    /// too when a predicate is given, whereas MAUI's Command&lt;T&gt; skips the action and answers
    /// false.
    /// </summary>
    public sealed class Command<T> : Command
    {
        public Command(Action<T> execute)
            : base(o => execute((T)o))
        {
        }

        public Command(Action<T> execute, Func<T, bool> canExecute)
            : base(o => execute((T)o), o => canExecute((T)o))
        {
        }
    }
}
