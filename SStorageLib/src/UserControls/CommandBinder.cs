/*
 * Wires the Click event of arbitrary components to ICommand objects through reflection, and keeps
 * each component's Enabled property in step with its command's CanExecute. Two maps are kept in
 * sync: component to command, for dispatching clicks, and command to its components, for refreshes
 * and unsubscribing. Bind adds to both maps, and Dispose detaches the handlers that Bind attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace SStorageLib.UserControls
{
	public class CommandBinder : IDisposable
	{
		#region Private fields

		private const string eventName = "Click";
		private readonly Dictionary<Component, ICommand> componentBinding = new Dictionary<Component, ICommand>();

		private readonly Dictionary<ICommand, IList<Component>> commandBinding =
			new Dictionary<ICommand, IList<Component>>();

		#endregion

		#region Public member functions

		/// <summary>
		/// Enabled is not set here; it first changes when the command raises RefreshRequried.
		/// </summary>
		public void Bind(ICommand command, Component component)
		{
			if (command == null)
				throw new ArgumentNullException("command");
			if (component == null)
				throw new ArgumentNullException("component");

			Type componentType = component.GetType();
			// A component may be bound to only one command; a second Bind for it throws before any
			// handler is attached.
			if (componentBinding.ContainsKey(component))
				throw new ArgumentException(string.Format("Component [{0}] is already binded to the command",
				                                          componentType.Name));

			EventInfo eventInfo = componentType.GetEvent(eventName);
			if (eventInfo == null)
				throw new EventNotFoundException(string.Format("Event [{0}] was not found on type [{1}]", eventName,
				                                               componentType.FullName));

			eventInfo.AddEventHandler(component, new EventHandler(OnComponentClicked));
			// This check must run before commandBinding gains the key, so the refresh handler is
			// attached once per command, however many components share it.
			if (!commandBinding.ContainsKey(command))
				command.RefreshRequried += OnCommandRefreshRequried;

			componentBinding.Add(component, command);

			IList<Component> componentsList;
			if (!commandBinding.TryGetValue(command, out componentsList))
			{
				componentsList = new List<Component>();
				commandBinding.Add(command, componentsList);
			}
			componentsList.Add(component);
		}

		public void Dispose()
		{
			foreach (KeyValuePair<ICommand, IList<Component>> pair in commandBinding)
			{
				ICommand command = pair.Key;
				IList<Component> componentsList = pair.Value;

				command.RefreshRequried -= OnCommandRefreshRequried;
				foreach (Component component in componentsList)
					component.GetType().GetEvent(eventName).RemoveEventHandler(component,
					                                                           new EventHandler(OnComponentClicked));
			}
		}

		#endregion

		#region Private member functions

		private void OnCommandRefreshRequried(object sender, EventArgs e)
		{
			ICommand command = (ICommand) sender;

			IList<Component> componentsList;
			if (!commandBinding.TryGetValue(command, out componentsList))
				return;

			foreach (Component component in componentsList)
			{
				Type type = component.GetType();
				// The property is found by reflection, so components without a public Enabled
				// property are silently skipped.
				PropertyInfo propInfo = type.GetProperty("Enabled");
				if (propInfo != null)
					propInfo.SetValue(component, command.CanExecute, null);
			}
		}

		private void OnComponentClicked(object sender, EventArgs e)
		{
			ICommand command = null;
			Component component = sender as Component;
			// A sender that is not a Component leaves command null, and an unbound component
			// returns early, so in neither case does anything run.
			if (component != null && !componentBinding.TryGetValue(component, out command))
				return;
			if (command != null) command.Execute();
		}

		#endregion
	}

	public class EventNotFoundException : Exception
	{
		public EventNotFoundException(string message) : base(message) {}
	}
}
