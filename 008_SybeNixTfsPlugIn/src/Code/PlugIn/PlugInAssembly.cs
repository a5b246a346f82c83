/*
 * Exposes the TFS plug-in to its host: it reports a localized name, its own assembly and one
 * app-setting key with its description, and it tracks the project the host currently has loaded.
 * The constructor stores the newest instance in a static field, and other code reaches it through
 * Current. Initialize must run only after Host has been set, because it subscribes to the host's
 * state changes through it. The handler then sets or clears the tracked project as the host
 * reports a project loaded, closing or closed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.PlugInConnector.Common;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.TfsPlugIn.Properties;

namespace SybeNix.TfsPlugIn.Code.PlugIn
{
	public sealed class PlugInAssembly : IPlugInAssembly
		{
		public PlugInAssembly()
			{
			// A later construction replaces the instance that Current returns.
			_instance = this;
			}

		private static PlugInAssembly _instance;
		private Project _project;

		public static PlugInAssembly Current
			{
			get { return _instance; }
			}

		public Project Project
			{
			get { return _project; }
			}

		#region IPlugInAssembly Members

		public string Name
			{
			get { return Resources.TfsPlugIn_SR_TfsConnectPlugInModule_IPlugInModuleName_TfsPlugin; }
			}

		public Assembly Assembly
			{
			get { return GetType().Assembly; }
			}

		public IPlugInHost Host { get; set; }

		public string DocumentationUrl
			{
			get { return null; }
			}

		public IDictionary<string, string> RawConfigurationFileAppSettingDescriptions
			{
			get
				{
				return new Dictionary<string, string>
				       	{
				       		{"tfs-plugin-active", Resources.TfsPlugIn_SR_PlugInAssembly_RawConfigurationFileAppSettingDescriptions_TfsPluginIsActive},
				       	};
				}
			}

		public void Initialize()
			{
			Host.RegisterStateChangedEventHandler(host_StateChanged);
			}

		#endregion

		public bool IsActive
			{
			// The value is read from the application config on every access, with true passed as
			// the fallback for the "tfs-plugin-active" key.
			get { return ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["tfs-plugin-active"], true); }
			}

		private void host_StateChanged(object sender, EventArgs eventArgs)
			{
			// A direct cast, so the host must pass HostStateChangedEventArgs here or the handler
			// throws InvalidCastException.
			HostStateChangedEventArgs stateChangedArgs = (HostStateChangedEventArgs)eventArgs;

			switch(stateChangedArgs.NewState)
				{
				case "ProjectLoaded":
					// "as" yields null when UserData is not a Project, so the project reads as
					// none after such a load.
					_project = stateChangedArgs.UserData as Project;
					break;
				case "ProjectClosing":
					// Unlike the loaded case, this is a hard cast and throws when UserData is some
					// other type; null passes through.
					_project = (Project) stateChangedArgs.UserData;
					break;
				// Any state not named in these cases leaves the tracked project unchanged.
				case "ProjectClosed":
					_project = null;
					break;
				}
			}
		}
	}
