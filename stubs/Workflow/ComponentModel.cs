// Stand-in for Windows Workflow Foundation 3's component model (System.Workflow.ComponentModel),
// which Mono does not have: activities, their children, and dependency properties bound by
// ActivityBind to a public field of the activity that the bind names.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Workflow.ComponentModel
{
    public sealed class DependencyProperty
    {
        private DependencyProperty(Type propertyType)
        {
            PropertyType = propertyType;
        }

        public Type PropertyType { get; private set; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            return new DependencyProperty(propertyType);
        }
    }

    /// <summary>
    /// Binds a property to the field Path of the enclosing activity named Name.
    /// </summary>
    public class ActivityBind
    {
        public string Name { get; set; }
        public string Path { get; set; }

        internal object GetRuntimeValue(Activity activity)
        {
            return Field(ref activity).GetValue(activity);
        }

        internal void SetRuntimeValue(Activity activity, object value)
        {
            Field(ref activity).SetValue(activity, value);
        }

        private System.Reflection.FieldInfo Field(ref Activity activity)
        {
            while (activity.Name != Name)
            {
                activity = activity.Parent;
            }
            return activity.GetType().GetField(Path);
        }
    }

    public class Activity
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public string Name { get; set; }
        public CompositeActivity Parent { get; internal set; }

        protected Activity Root
        {
            get
            {
                Activity root = this;
                while (root.Parent != null)
                {
                    root = root.Parent;
                }
                return root;
            }
        }

        public void SetBinding(DependencyProperty property, ActivityBind bind)
        {
            values[property] = bind;
        }

        public object GetValue(DependencyProperty property)
        {
            object value;
            if (!values.TryGetValue(property, out value))
            {
                return property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;
            }
            ActivityBind bind = value as ActivityBind;
            return bind == null ? value : bind.GetRuntimeValue(this);
        }

        public void SetValue(DependencyProperty property, object value)
        {
            object current;
            ActivityBind bind = values.TryGetValue(property, out current) ? current as ActivityBind : null;
            if (bind == null)
            {
                values[property] = value;
            }
            else
            {
                bind.SetRuntimeValue(this, value);
            }
        }

        /// <summary>
        /// Runs the activity; false means it waits for an event and is run again once one comes.
        /// </summary>
        protected internal virtual bool Execute()
        {
            return true;
        }
    }

    public class ActivityCollection : Collection<Activity>
    {
        private readonly CompositeActivity owner;

        internal ActivityCollection(CompositeActivity owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Activity item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// Runs its children in order, resuming at the child that waited.
    /// </summary>
    public class CompositeActivity : Activity
    {
        private int current;

        public CompositeActivity()
        {
            Activities = new ActivityCollection(this);
        }

        public ActivityCollection Activities { get; private set; }
        public bool CanModifyActivities { get; set; }

        protected internal override bool Execute()
        {
            for (; current < Activities.Count; current++)
            {
                if (!Activities[current].Execute())
                {
                    return false;
                }
            }
            current = 0;
            return true;
        }
    }

    public abstract class ActivityCondition
    {
        public abstract bool Evaluate(Activity activity);
    }
}

// These namespaces are only named in the project's using lines; one empty type each makes them exist.
namespace System.Workflow.ComponentModel.Compiler { public static class NamespaceMarker { } }
namespace System.Workflow.ComponentModel.Serialization { public static class NamespaceMarker { } }
namespace System.Workflow.ComponentModel.Design { public static class NamespaceMarker { } }
