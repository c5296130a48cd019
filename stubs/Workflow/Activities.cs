// Stand-in for Windows Workflow Foundation 3's activities, rules and runtime (System.Workflow.Activities,
// .Activities.Rules, .Runtime), which Mono does not have. A workflow runs in the caller's thread
// until an event activity finds no event for it, and goes on when its host raises one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Xml.Linq;

namespace System.Workflow.Runtime
{
    public class CorrelationToken
    {
        public string Name { get; set; }
        public string OwnerActivityName { get; set; }
    }
}

namespace System.Workflow.Activities
{
    using System.Workflow.Runtime;

    public class ExternalDataEventArgs : EventArgs
    {
    }

    public class SequentialWorkflowActivity : CompositeActivity
    {
        private readonly List<KeyValuePair<string, ExternalDataEventArgs>> queue = new List<KeyValuePair<string, ExternalDataEventArgs>>();
        private bool running;

        public bool IsCompleted { get; private set; }

        /// <summary>
        /// Queues an event for the workflow's event activities and runs the workflow on, unless it
        /// is running already (the event then waits for the activity that takes it).
        /// </summary>
        public void RaiseEvent(string eventName, ExternalDataEventArgs e)
        {
            queue.Add(new KeyValuePair<string, ExternalDataEventArgs>(eventName, e));
            if (running || IsCompleted)
            {
                return;
            }
            running = true;
            try
            {
                IsCompleted = Execute();
            }
            finally
            {
                running = false;
            }
        }

        internal ExternalDataEventArgs Dequeue(HandleExternalEventActivity activity)
        {
            int index = queue.FindIndex(e => e.Key == activity.EventName && activity.Receive(e.Value));
            if (index < 0)
            {
                return null;
            }
            ExternalDataEventArgs found = queue[index].Value;
            queue.RemoveAt(index);
            return found;
        }
    }

    public class WhileActivity : CompositeActivity
    {
        private bool inBody;

        public ActivityCondition Condition { get; set; }

        protected internal override bool Execute()
        {
            while (inBody || Condition.Evaluate(this))
            {
                inBody = true;
                if (!base.Execute())
                {
                    return false;
                }
                inBody = false;
            }
            return true;
        }
    }

    public class CallExternalMethodActivity : Activity
    {
        public event EventHandler MethodInvoking;

        public CorrelationToken CorrelationToken { get; set; }

        protected internal override bool Execute()
        {
            if (MethodInvoking != null)
            {
                MethodInvoking(this, EventArgs.Empty);
            }
            InvokeMethod();
            return true;
        }

        protected virtual void InvokeMethod()
        {
        }
    }

    public class HandleExternalEventActivity : Activity
    {
        public event EventHandler<ExternalDataEventArgs> Invoked;

        public CorrelationToken CorrelationToken { get; set; }
        public string EventName { get; set; }

        protected internal override bool Execute()
        {
            ExternalDataEventArgs e = ((SequentialWorkflowActivity)Root).Dequeue(this);
            if (e == null)
            {
                return false;
            }
            if (Invoked != null)
            {
                Invoked(this, e);
            }
            return true;
        }

        /// <summary>
        /// Takes the event when it is meant for this activity, setting the activity's outputs.
        /// </summary>
        protected internal virtual bool Receive(ExternalDataEventArgs e)
        {
            return true;
        }
    }
}

namespace System.Workflow.Activities.Rules
{
    /// <summary>
    /// A condition of the workflow's rules file, embedded as "{workflow type}.rules". The stand-in
    /// evaluates this/field/property references, the expressions that file uses.
    /// </summary>
    public class RuleConditionReference : ActivityCondition
    {
        public string ConditionName { get; set; }

        public override bool Evaluate(Activity activity)
        {
            while (activity.Parent != null)
            {
                activity = activity.Parent;
            }
            Type type = activity.GetType();
            XDocument rules = XDocument.Load(type.Assembly.GetManifestResourceStream(type.FullName + ".rules"));
            XElement condition = rules.Descendants().First(c => c.Name.LocalName == "RuleExpressionCondition" && (string)c.Attribute("Name") == ConditionName);
            XElement expression = condition.Elements().First(e => e.Name.LocalName == "RuleExpressionCondition.Expression");
            return (bool)Value(expression.Elements().First(), activity);
        }

        private static object Value(XElement expression, object self)
        {
            if (expression.Name.LocalName == "CodeThisReferenceExpression")
            {
                return self;
            }
            object target = Value(expression.Elements().First().Elements().First(), self);
            if (expression.Name.LocalName == "CodeFieldReferenceExpression")
            {
                return target.GetType().GetField((string)expression.Attribute("FieldName")).GetValue(target);
            }
            return target.GetType().GetProperty((string)expression.Attribute("PropertyName")).GetValue(target, null);
        }
    }
}
