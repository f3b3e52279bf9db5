/*
 * Defines the contract every plugin implements: read-only descriptive metadata labelled for
 * property-style displays, plus a host reference.
 */
using System;
using System.ComponentModel;


namespace JalleRel.Anavise.Plugin
{
    public interface IPlugin
    {

        #region Properties

        [ReadOnly(true)]
        [DisplayName("Name")]
        string Name
        {
            get;
        }

        [ReadOnly(true)]
        [DisplayName("Autor")]
        string Author
        {
            get;
        }


		[DisplayName("Version")]
        [ReadOnly(true)]
		Version Version
		{
			get;
		}


        [Browsable(false)]
        string Description
        {
            get;
        }



		/// <summary>
		/// Hidden from browsing, and the only member with a setter, so the host can be assigned
		/// after the plugin is constructed.
		/// </summary>
		[Browsable(false)]
		IPluginHost PluginHost
		{
			get;
			set;
		}

        #endregion // Properties



    }


}
