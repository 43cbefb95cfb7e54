/*
 * Holds the single AutoWorkspaceSelection flag, false by default, in an XML-serializable form. The
 * public parameterless constructor is what XmlSerializer needs to create instances, and Clone
 * copies through the private copy constructor.
 */
#region using

using System;
using Agilent.BELDEREX.InterOpModels;
using System.Xml.Serialization;

#endregion

namespace Agilent.BELDEREX.Profile
{
	public sealed class PreferenceData : ICloneable
	{
		private bool autoWorkspaceSelection;

		public PreferenceData()
		{
			autoWorkspaceSelection = false;
		}

		private PreferenceData( PreferenceData x )
		{
			autoWorkspaceSelection = x.autoWorkspaceSelection;
		}

        #region   PROPERTY
        public bool AutoWorkspaceSelection
        {
            get { return autoWorkspaceSelection; }
            set { autoWorkspaceSelection = value; }
        }
        #endregion

		#region ICloneable Implementation

		/// <summary>
		/// The only field is a bool, so this copy shares nothing with the original.
		/// </summary>
		public object Clone()
		{
			return new PreferenceData( this );
		}

		#endregion
	}
}
