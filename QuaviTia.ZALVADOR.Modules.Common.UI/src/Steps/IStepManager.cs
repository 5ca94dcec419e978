/*
 * Declares a manager over an observable collection of wrapped steps of type T. It exposes the
 * current, first, last, previous and next steps, classifies a step as complete, active or
 * inactive, and is told when the current step changes.
 */
namespace Common.UI.Steps
{
    using System.Collections.ObjectModel;

    public enum DirectionEnum
    {
        None,
        Forward,
        Back
    }

    public interface IStepManager<T>
    {
        StepWrapper<T> CurrentStep { get; }

        StepWrapper<T> FirstStep { get; }

        StepWrapper<T> LastStep { get; }

        StepWrapper<T> PreviousStep { get; }

        StepWrapper<T> NextStep { get; }

        void CurrentStepChanged();

        ObservableCollection<StepWrapper<T>> Steps { get; }

        bool Complete(StepWrapper<T> step);

        bool Active(StepWrapper<T> step);

        bool Inactive(StepWrapper<T> step);
    }
}
