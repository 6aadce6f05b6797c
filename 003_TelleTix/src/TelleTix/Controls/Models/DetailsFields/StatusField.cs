using System;
using System.Linq;

namespace TelleTix.Controls.Models.DetailsFields
{
    /// <summary>
    /// Details field that shows the state of Object; the controller class named by TargetClassName
    /// fills its label and value.
    /// </summary>
    public class StatusField : DetailsField
    {
        private string targetClassName;
        private object obj;

        public string TargetClassName
        {
            get { return targetClassName; }
            set { targetClassName = value; Update(); }
        }

        public object Object
        {
            get { return obj; }
            set { obj = value; Update(); }
        }

        private void Update()
        {
            if (obj == null || string.IsNullOrEmpty(targetClassName))
                return;

            var type = typeof(StatusField).Assembly.GetTypes()
                .FirstOrDefault(t => t.Name == targetClassName && typeof(IStatusController).IsAssignableFrom(t));
            if (type != null)
                ((IStatusController)Activator.CreateInstance(type)).Fill(this, obj);
        }
    }

    /// <summary>
    /// Fills a status field from the object it shows.
    /// </summary>
    public interface IStatusController
    {
        void Fill(StatusField field, object obj);
    }
}
