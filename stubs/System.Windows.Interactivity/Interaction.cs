// Stand-in for System.Windows.Interactivity (Blend SDK), which NuGet does not serve.
// The attached properties Interaction.Behaviors and Interaction.Triggers. They are registered
// under "Shadow" names so that XAML goes through GetBehaviors/GetTriggers, which create the
// collection and attach it to the element; each behaviour then gets OnAttached.
namespace System.Windows.Interactivity
{
    public static class Interaction
    {
        private static readonly DependencyProperty TriggersProperty =
            DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction), new FrameworkPropertyMetadata(null, OnCollectionChanged));

        private static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction), new FrameworkPropertyMetadata(null, OnCollectionChanged));

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            var triggers = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection();
                obj.SetValue(TriggersProperty, triggers);
            }
            return triggers;
        }

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection();
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }

        private static void OnCollectionChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is IAttachedObject oldCollection && oldCollection.AssociatedObject != null)
            {
                oldCollection.Detach();
            }
            if (e.NewValue is IAttachedObject newCollection)
            {
                newCollection.Attach(obj);
            }
        }
    }
}
