using System;
using System.Linq;
using Druid.MVVM.WPF.Helpers;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows.Controls;
using System.Windows;



namespace Common.UI.Steps
{
    #region Step Attributes
    
    /// <summary>
    /// Step Attribute to allow steps to be marked as transient, i.e be only ever inserted in the Steps
    /// collection and never play a role in dynamically calculating next and previous steps
    /// 
    /// E.g. Anti-bullying Y/N, if Y inserts the step for displaying helplines
    /// </summary>
    public class TransientStepAttribute: Attribute
    {}

    /// <summary>
    /// Step Attribute to for attaching to a step to indicate that the next step does not require
    /// user intervention e.g. it simply denotes a step that is shown after a period of processing
    /// has occurred
    /// </summary>
    public class ImplicitStepAttribute : Attribute
    { }
        
    #endregion

    /// <summary>
    /// Non-generic base so comparisons and the step switcher can work without knowing T.
    /// </summary>
    public abstract class StepWrapper : ObservableObject
    {

        #region Fields

        private bool _isAvailable = true;

        #endregion

        #region Constructors

        protected StepWrapper()
	    {	
	    }

        #endregion

        #region Operator overloads

        /// <summary>
        /// Steps compare by enum integer value, not list position; a null operand throws.
        /// </summary>
        public static bool operator < (StepWrapper s1, StepWrapper s2)
        {
            return s1.ValueAsInt < s2.ValueAsInt;
        }

        public static bool operator > (StepWrapper s1, StepWrapper s2)
        {
            return s1.ValueAsInt > s2.ValueAsInt;
        }

        #endregion

        #region	Public interface

        /// <summary>
        /// Predicate that allows the step to be disabled by setting to false
        /// NOTE disabled steps are bypassed but their data is retained
        /// 
        /// e.g. a step in the middle of a process which is generally not enabled, but in certain circumstances may be enabled
        /// </summary>
        public bool IsAvailable
        {
            get { return _isAvailable; }
            set { Set(() => IsAvailable, ref _isAvailable, value ); }
        }
        
        /// <summary>
        /// StepWrapper needs to provide a wrapper to StepManager which has no knowledge of T
        /// </summary>
        public abstract int ValueAsInt { get; }
        public abstract string Description { get; }
        public abstract bool Active { get; }
        public abstract bool Complete { get; }
        public abstract bool Inactive { get; }

        #endregion

    }

    public class StepWrapper<T> : StepWrapper
    {

        #region Fields

        private EnumInfo<T> _step;

        private IStepManager<T> _sm;

        #endregion

        #region Constructor

        public StepWrapper(EnumInfo<T> step, IStepManager<T> sm)
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            _step = step;

            _sm = sm;
        }

        #endregion

        #region Properties which cause the step switcher buttons to redraw when raised

        public bool IsCurrentStep 
        {
            // These read the manager on each access and hold no state, so the view updates only
            // when RaiseIsCurrentStepEvent is called.
            get { return _sm.CurrentStep == this; }
        }

        public override bool Active
        {
            get { return _sm.Active(this); }
        }

        public override bool Complete
        {
            get { return _sm.Complete(this); }
        }

        public override bool Inactive
        {
            get { return _sm.Inactive(this); }
        }

        public void RaiseIsCurrentStepEvent()
        {
            RaisePropertyChanged(() => IsCurrentStep);

            // Also need to trigger the change in the step switcher state
            RaisePropertyChanged(() => Active);
            RaisePropertyChanged(() => Complete);
            RaisePropertyChanged(() => Inactive);
        }
        
        #endregion

        public override string Description
        {
            get { return _step.Description; }
        }
        
        public T Value
        {
            get { return _step.Value; }
        }        
        
        public override int ValueAsInt
        {
            // Boxing through object allows the cast from T; it assumes an enum backed by int.
            get { return (int)(object)Value; }
        }

        #region Step attribute accessors

        public bool IsTransient
        {
            // The member is looked up by name, so an enum value with no named member would throw
            // here; the result is worked out by reflection on every read.
            get { return (typeof(T).GetMember(_step.Value.ToString())[0].GetCustomAttributes(typeof(TransientStepAttribute), false).Any()); }
        }
        public bool NextIsImplicit
        {
            get { return (typeof(T).GetMember(_step.Value.ToString())[0].GetCustomAttributes(typeof(ImplicitStepAttribute), false).Any()); }
        }

        #endregion
    }

    
    /// <summary>
    /// Select data template to apply based on StepWrapping type - e.g. ForenameStep, SurnameStep
    /// </summary>
    public class StepWrapperDataTemplateSelector<T> : DataTemplateSelector where T: struct
    {
        public StepDataTemplate<T>[] Templates { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            StepWrapper<T> step = item as StepWrapper<T>;
            DataTemplate template = null;

            if (step != null && Templates != null)
            {
                // Templates match on the step value; a step with no matching template gets null
                // and the default presentation.
                template = Templates.Where(t => t.Step.Equals(step.Value)).FirstOrDefault();
            }

            return template;
        }
    }
}
