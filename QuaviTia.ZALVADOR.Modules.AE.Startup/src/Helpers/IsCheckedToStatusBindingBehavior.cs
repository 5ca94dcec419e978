using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Druid.MVVM.WPF.Extensions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace AE.HillValley.Helpers
{
	/// <summary>
	/// Makes the toggle buttons in one grid row act as a radio group bound to one property of the
	/// row item (the wrapper). The button whose DataContext Value equals that property is the
	/// checked one.
	/// </summary>
	public class IsCheckedToStatusBindingBehavior
	{
		/// <summary>
		/// Keys are row items and values are the buttons bound to them. The map is static, so every
		/// grid using this behaviour shares it.
		/// </summary>
		private static readonly Dictionary<object, List<ToggleButton>> Map = new Dictionary<object, List<ToggleButton>>();

		public static readonly DependencyProperty PropertyNameProperty = DependencyProperty.RegisterAttached("PropertyName", typeof(string),
			typeof(IsCheckedToStatusBindingBehavior), new PropertyMetadata(string.Empty, OnPropertyNameChanged));

		/// <summary>
		/// Re-entrancy guard. Setting IsChecked or the wrapper property raises events that would
		/// otherwise loop back into these handlers.
		/// </summary>
		private static bool _checking = false;

		public static string GetPropertyName(DependencyObject obj)
		{
			return (string)obj.GetValue(PropertyNameProperty);
		}

		public static void SetPropertyName(DependencyObject obj, string value)
		{
			obj.SetValue(PropertyNameProperty, value);
		}

		/// <summary>
		/// Loaded removes itself after its first run, so setting PropertyName again does not
		/// register a button twice there.
		/// </summary>
		static void OnPropertyNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			(d as ToggleButton).Loaded += ToggleButtonOnLoaded;
			(d as ToggleButton).Unloaded += ToggleButtonOnUnloaded;
		}

		/// <summary>
		/// Toggle button has loaded, so we can pair it up with its wrapper.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="routedEventArgs"></param>
		static void ToggleButtonOnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			var tb = sender as ToggleButton;
			tb.Loaded -= ToggleButtonOnLoaded;

			var wrapper = GetWrapperForToggleButton(tb);

			// Row items without INotifyPropertyChanged are left alone, and their buttons get no
			// checked handling.
			if (wrapper is INotifyPropertyChanged)
			{
				// First register to monitor the wrapper for property changes - but do it once per wrapper
				if (!Map.ContainsKey(wrapper))
					(wrapper as INotifyPropertyChanged).PropertyChanged += OnWrapperPropertyChanged;

				// Make sure changes to the toggle button are handled
				tb.Checked += ToggleButtonOnChecked;
				// The wrapper is added to the map only after the ContainsKey test above, so it is
				// subscribed once however many buttons it has.
				tb.Unchecked += ToggleButtonOnUnchecked;

				// Add to the map
				AddToMap(wrapper, tb);

				// Now set the initial state of the toggle buttons based on the wrapper value
				SetToggleButtonState(wrapper);
			}
		}

		static void AddToMap(object wrapper, ToggleButton tb)
		{
			if (Map.ContainsKey(wrapper))
				Map[wrapper].Add(tb);
			else
				Map.Add(wrapper, new List<ToggleButton> { tb });
		}

		/// <summary>
		/// When the last button for a wrapper goes, the entry is dropped and the handler removed,
		/// keeping one subscription per mapped wrapper.
		/// </summary>
		static void RemoveFromMap(object wrapper, ToggleButton tb)
		{
			if (Map.ContainsKey(wrapper))
			{
				Map[wrapper].Remove(tb);

				// Unregister if nothing is bound anymore
				if (Map[wrapper].Count == 0)
				{
					Map.Remove(wrapper);
					(wrapper as INotifyPropertyChanged).PropertyChanged -= OnWrapperPropertyChanged;
				}
			}
		}

		/// <summary>
		/// Unload the check box and RemoveFromMap it from the map
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="routedEventArgs"></param>
		static void ToggleButtonOnUnloaded(object sender, RoutedEventArgs routedEventArgs)
		{
			var tb = sender as ToggleButton;
			UnloadToggleButton(tb);
			RemoveFromMap(GetWrapperForToggleButton(tb), tb);

			// Listen again so the button is registered when it is loaded once more
			tb.Loaded -= ToggleButtonOnLoaded;
			tb.Loaded += ToggleButtonOnLoaded;
			tb.Unloaded += ToggleButtonOnUnloaded;
		}

		static void UnloadToggleButton(ToggleButton tb)
		{
			if (tb != null)
			{
				tb.Unloaded -= ToggleButtonOnUnloaded;
				tb.Checked -= ToggleButtonOnChecked;
				tb.Unchecked -= ToggleButtonOnUnchecked;
			}
		}

		static object GetWrapperForToggleButton(ToggleButton tb)
		{
			// The map is searched first, so the grid is only walked for a button not yet listed,
			// which is on its first load.
			return GetWrapperForToggleButtonFromMap(tb) ?? GetWrapperForToggleButtonFromGrid(tb);
		}

		static object GetWrapperForToggleButtonFromMap(ToggleButton tb)
		{
			foreach (var wrapperKey in Map.Keys)
				if (Map[wrapperKey].Contains(tb))
					return wrapperKey;
			return null;
		}

		/// <summary>
		/// For initial binding, get the wrapper from the Grid
		/// </summary>
		/// <param name="tb"></param>
		/// <returns></returns>
		static object GetWrapperForToggleButtonFromGrid(ToggleButton tb)
		{
			// The button must be inside a GridViewRow when this is reached.
			return (tb.FindParent<GridViewRow>() as RadRowItem).Item;
		}

		/// <summary>
		/// Checked action
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="routedEventArgs"></param>
		static void ToggleButtonOnChecked(object sender, RoutedEventArgs routedEventArgs)
		{
			// Checking writes the button's Value to the wrapper, then clears every other button of
			// the same row.
			if (_checking)
				return;
			_checking = true;

			var tb = sender as ToggleButton;
			var wrapper = GetWrapperForToggleButton(tb);
			var value = GetToggleButtonValue(tb);

			SetWrapperValue(wrapper, value);
			UncheckOtherToggleButtons(wrapper, tb);

			_checking = false;
		}


		/// <summary>
		/// Unchecked action
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="routedEventArgs"></param>
		static void ToggleButtonOnUnchecked(object sender, RoutedEventArgs routedEventArgs)
		{
			// A direct uncheck is undone, so one button stays on as with radio buttons; only
			// checking another one changes the choice.
			if (_checking)
				return;
			_checking = true;

			// Force the state of the toggle button back to on
			(sender as ToggleButton).IsChecked = true;

			_checking = false;
		}

		static void SetWrapperValue(object wrapper, object value)
		{
			GetPropertyForWrapper(wrapper).SetValue(wrapper, value, BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.Public, null, null, null);
		}

		static object GetWrapperValue(object wrapper)
		{
			return GetPropertyForWrapper(wrapper).GetValue(wrapper, BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public, null, null, null);
		}

		static PropertyInfo GetPropertyForWrapper(object wrapper)
		{
			// The property name is taken from the first button, so all buttons of one row item
			// must carry the same PropertyName.
			var propertyName = GetPropertyName(Map[wrapper][0]);
			return wrapper.GetType().GetProperty(propertyName);
		}

		static object GetToggleButtonValue(ToggleButton tb)
		{
			// Each button's DataContext must expose a public property named Value.
			return tb.DataContext.GetType().GetProperty("Value")
				.GetValue(tb.DataContext, BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public, null, null, null);
		}

		/// <summary>
		/// PropertyChanged event handler for wrapper - update the check box
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="propertyChangedEventArgs"></param>
		static void OnWrapperPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// Notifications raised while this class is itself changing the value are ignored.
			if (_checking)
				return;

			var propertyName = GetPropertyName(Map[sender][0]);

			if (propertyChangedEventArgs.PropertyName == propertyName)
				SetToggleButtonState(sender);
		}

		static void SetToggleButtonState(object wrapper)
		{
			if (_checking)
				return;
			_checking = true;

			// When no button matches the wrapper value, the buttons keep their current state.
			var cb = GetToggleButtonForWrapperValue(wrapper);

			if (cb != null)
			{
				cb.IsChecked = true;
				UncheckOtherToggleButtons(wrapper, cb);
			}

			_checking = false;
		}

		static void UncheckOtherToggleButtons(object wrapper, object tb)
		{
			Map[wrapper].Where((r) => !Equals(r, tb) && r.IsChecked.GetValueOrDefault()).ToList().ForEach((r) => { r.IsChecked = false; });
		}

		static ToggleButton GetToggleButtonForWrapperValue(object wrapper)
		{
			var value = GetWrapperValue(wrapper);
			foreach (var toggleButton in Map[wrapper])
				if (GetToggleButtonValue(toggleButton).Equals(value))
					return toggleButton;
			return null;
		}
	}
}
