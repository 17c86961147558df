// Stand-in for System.Windows.Interactivity (Blend SDK), which NuGet does not serve.
// The collections that Interaction.Behaviors / Interaction.Triggers hold: each item added to an
// attached collection is attached to the collection's object, and detached when removed.
using System.Collections.Generic;
using System.Collections.Specialized;

namespace System.Windows.Interactivity
{
    /// <summary>A collection of attachable items that attaches its items to its own object.</summary>
    public abstract class AttachableCollection<T> : FreezableCollection<T>, IAttachedObject
        where T : DependencyObject, IAttachedObject
    {
        private readonly List<T> snapshot = new List<T>();
        private DependencyObject associatedObject;

        internal AttachableCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        protected DependencyObject AssociatedObject => associatedObject;

        DependencyObject IAttachedObject.AssociatedObject => associatedObject;

        public void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject == associatedObject)
            {
                return;
            }
            if (associatedObject != null)
            {
                throw new InvalidOperationException("The collection is already attached.");
            }
            associatedObject = dependencyObject;
            foreach (T item in this)
            {
                item.Attach(associatedObject);
            }
        }

        public void Detach()
        {
            foreach (T item in this)
            {
                item.Detach();
            }
            associatedObject = null;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Items that left the collection are detached, new ones attached.
            foreach (T old in snapshot)
            {
                if (!Contains(old) && associatedObject != null)
                {
                    old.Detach();
                }
            }
            foreach (T item in this)
            {
                if (!snapshot.Contains(item) && associatedObject != null)
                {
                    item.Attach(associatedObject);
                }
            }
            snapshot.Clear();
            snapshot.AddRange(this);
        }
    }

    /// <summary>The behaviours of one object.</summary>
    public sealed class BehaviorCollection : AttachableCollection<Behavior>
    {
        internal BehaviorCollection()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return new BehaviorCollection();
        }
    }

    /// <summary>The triggers of one object.</summary>
    public sealed class TriggerCollection : AttachableCollection<TriggerBase>
    {
        internal TriggerCollection()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return new TriggerCollection();
        }
    }

    /// <summary>The actions of one trigger.</summary>
    public class TriggerActionCollection : AttachableCollection<TriggerAction>
    {
        internal TriggerActionCollection()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return new TriggerActionCollection();
        }
    }
}
