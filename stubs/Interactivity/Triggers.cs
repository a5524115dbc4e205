// Stand-in for System.Windows.Interactivity's triggers and actions: a trigger attached through
// Interaction.Triggers invokes its Actions with a parameter; EventTrigger does so whenever the
// named event of its source (by default the element it is attached to) is raised, handing on the
// event's arguments.
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace System.Windows.Interactivity
{
    public abstract class TriggerAction : Animatable, IAttachedObject
    {
        public DependencyObject AssociatedObject { get; private set; }

        public virtual void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            OnAttached();
        }

        public virtual void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        /// <summary>
        /// Invokes unconditionally; the library's TriggerAction has an IsEnabled property and skips
        /// Invoke while it is false, and this stub has no such property.
        /// </summary>
        internal void CallInvoke(object parameter)
        {
            Invoke(parameter);
        }

        protected abstract void Invoke(object parameter);

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    public abstract class TriggerAction<T> : TriggerAction where T : DependencyObject
    {
        protected new T AssociatedObject => (T)base.AssociatedObject;
    }

    public sealed class TriggerActionCollection : AttachableCollection<TriggerAction>
    {
        protected override Freezable CreateInstanceCore()
        {
            return new TriggerActionCollection();
        }
    }

    [ContentProperty("Actions")]
    public abstract class TriggerBase : Animatable, IAttachedObject
    {
        private static readonly DependencyPropertyKey ActionsPropertyKey =
            DependencyProperty.RegisterReadOnly("Actions", typeof(TriggerActionCollection), typeof(TriggerBase), new FrameworkPropertyMetadata());

        protected TriggerBase()
        {
            SetValue(ActionsPropertyKey, new TriggerActionCollection());
        }

        public TriggerActionCollection Actions => (TriggerActionCollection)GetValue(ActionsPropertyKey.DependencyProperty);

        public DependencyObject AssociatedObject { get; private set; }

        /// <summary>
        /// No check of the element's type or of an earlier attach; the library's TriggerBase throws
        /// for an element outside its type constraint or when already hosted by another element.
        /// </summary>
        public void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            Actions.Attach(dependencyObject);
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            Actions.Detach();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        /// <summary>
        /// The library raises PreviewInvoke first and skips the actions when a handler cancels;
        /// this stub has no such event.
        /// </summary>
        protected void InvokeActions(object parameter)
        {
            foreach (TriggerAction action in Actions)
            {
                action.CallInvoke(parameter);
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    /// <summary>Invokes its actions when the event EventName of SourceObject (or of the element) is raised.</summary>
    public class EventTrigger : TriggerBase
    {
        public static readonly DependencyProperty SourceObjectProperty =
            DependencyProperty.Register("SourceObject", typeof(object), typeof(EventTrigger), new PropertyMetadata(null, OnSourceObjectChanged));

        private object source;
        private EventInfo sourceEvent;
        private Delegate handler;

        public EventTrigger()
        {
        }

        public EventTrigger(string eventName)
        {
            EventName = eventName;
        }

        /// <summary>
        /// A plain property defaulting to null, so a trigger without it subscribes to nothing; in
        /// the library EventName is a dependency property defaulting to Loaded.
        /// </summary>
        public string EventName { get; set; }

        public object SourceObject
        {
            get { return GetValue(SourceObjectProperty); }
            set { SetValue(SourceObjectProperty, value); }
        }

        protected virtual string GetEventName()
        {
            return EventName;
        }

        protected virtual void OnEvent(EventArgs eventArgs)
        {
            InvokeActions(eventArgs);
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            Subscribe(SourceObject ?? AssociatedObject);
        }

        protected override void OnDetaching()
        {
            Subscribe(null);
            base.OnDetaching();
        }

        private static void OnSourceObjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var trigger = (EventTrigger)d;
            if (trigger.AssociatedObject != null)
            {
                trigger.Subscribe(e.NewValue ?? trigger.AssociatedObject);
            }
        }

        private void Subscribe(object newSource)
        {
            if (source != null && sourceEvent != null)
            {
                sourceEvent.RemoveEventHandler(source, handler);
            }
            source = null;
            sourceEvent = null;
            handler = null;
            if (newSource == null || string.IsNullOrEmpty(GetEventName()))
            {
                return;
            }
            EventInfo info = newSource.GetType().GetEvent(GetEventName());
            if (info == null)
            {
                // before a bound SourceObject is resolved the element stands in, and may lack the event
                if (SourceObject != null)
                {
                    throw new ArgumentException("The event " + GetEventName() + " is not found on " + newSource.GetType().Name);
                }
                return;
            }
            MethodInfo method = typeof(EventTrigger).GetMethod(nameof(OnSourceEvent), BindingFlags.NonPublic | BindingFlags.Instance);
            handler = Delegate.CreateDelegate(info.EventHandlerType, this, method);
            info.AddEventHandler(newSource, handler);
            source = newSource;
            sourceEvent = info;
        }

        private void OnSourceEvent(object sender, EventArgs eventArgs)
        {
            OnEvent(eventArgs);
        }
    }
}
