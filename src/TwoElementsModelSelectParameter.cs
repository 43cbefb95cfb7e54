/*
 * Takes the standards of a CMU correction and stores them as parallel per-model arrays, with a
 * value, limits, unit and name for both primary and secondary, plus a descriptor set of model
 * types. Position i in Models matches position i in every array. The constructor finds the one
 * standard that is current and records its position as InitialIndex and its model as
 * SelectedModel. ReflectToCmuCorrectionStandard writes the selected model and its edited values
 * back.
 */
namespace Agilent.BELDEREX.Profile
{
	using System;
	using Agilent.BELDEREX.DataModels;
	using Agilent.BELDEREX.GuiModels;
	using Agilent.BELDEREX.InterOpModels;
	using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;

	/// <summary>
	/// List of facilities to handle the data related with two elements in the model
	/// which has two (primary, secondary) elements.
	/// </summary>
	public class TwoElementsModelSelectParameter
	{
		private IDescriptor selectedModel;
		private IQualifiedDouble[] priVals;
		private IQualifiedDouble[] priMaxVals;
		private IQualifiedDouble[] priMinVals;
		private string[] priUnits;
		private string[] priNames;
		private IQualifiedDouble[] secVals;
		private IQualifiedDouble[] secMaxVals;
		private IQualifiedDouble[] secMinVals;
		private string[] secUnits;
		private string[] secNames;
		/// <summary>
		/// A value of -1 means no current standard has been found yet. The constructor throws if
		/// the value is still -1 after the loop.
		/// </summary>
		private int initialIndex = -1;
		private DescriptorSet models = new DescriptorSet();

		public TwoElementsModelSelectParameter(ICmuCorrection cmu)
		{
			// If the correction has no standards, the loop is skipped and the constructor throws
			// with "Length=0".
			int count = cmu.Standards.Length;

			this.priVals = new IQualifiedDouble[count];
			this.priMinVals = new IQualifiedDouble[count];
			this.priMaxVals = new IQualifiedDouble[count];
			this.priUnits = new string[count];
			this.priNames = new string[count];
			this.secVals = new IQualifiedDouble[count];
			this.secMinVals = new IQualifiedDouble[count];
			this.secMaxVals = new IQualifiedDouble[count];
			this.secUnits = new string[count];
			this.secNames = new string[count];
			
			for (int i = 0; i < count; i++)
			{
				this.models.Add(cmu.Standards[i].ModelType);
				// Values and limits are stored as Clone results. The edited PriVals and SecVals
				// reach cmu only through ReflectToCmuCorrectionStandard.
				this.priVals[i] = (IQualifiedDouble)cmu.Standards[i].Primary.Clone();
				this.priMinVals[i] = (IQualifiedDouble)cmu.Standards[i].MinPrimary.Clone();
				this.priMaxVals[i] = (IQualifiedDouble)cmu.Standards[i].MaxPrimary.Clone();
				this.priUnits[i] = cmu.Standards[i].PrimaryUnit.ToString();
				this.priNames[i] = cmu.Standards[i].PrimaryName;
				this.secVals[i] = (IQualifiedDouble)cmu.Standards[i].Secondary.Clone();
				this.secMinVals[i] = (IQualifiedDouble)cmu.Standards[i].MinSecondary.Clone();
				this.secMaxVals[i] = (IQualifiedDouble)cmu.Standards[i].MaxSecondary.Clone();
				this.secUnits[i] = cmu.Standards[i].SecondaryUnit.ToString();
				this.secNames[i] = cmu.Standards[i].SecondaryName;
				
				// A second standard that matches the current one, such as the same entry appearing
				// twice in Standards, makes the constructor throw.
				if (cmu.Standards[i] == cmu.Standard)
				{
					if (this.initialIndex != -1)
					{
						throw new ArgumentException("A confliction for selections occurs.");
					}
					this.initialIndex = i;
				}
			}

			if (this.initialIndex == -1)
			{
				throw new ArgumentException("Invalid Standard. Length=" + count.ToString());
			}

			// SelectedModel starts as the model type of the current standard.
			this.selectedModel = this.models[this.initialIndex];
		}

		public IDescriptor SelectedModel
		{
			get
			{
				return this.selectedModel;
			}

			set
			{
				this.selectedModel = value;
			}
		}

		public int InitialIndex
		{
			get
			{
				return this.initialIndex;
			}
		}

		public IDescriptorSet Models
		{
			get
			{
				return this.models;
			}
		}

		public IQualifiedDouble[] PriVals
		{
			get
			{
				return this.priVals;
			}
		}

		public IQualifiedDouble[] PriMinVals
		{
			get
			{
				return this.priMinVals;
			}
		}

		public IQualifiedDouble[] PriMaxVals
		{
			get
			{
				return this.priMaxVals;
			}
		}

		public string[] PriUnits
		{
			get
			{
				return this.priUnits;
			}
		}

		public string[] PriNames
		{
			get
			{
				return priNames;
			}
		}

		public IQualifiedDouble[] SecVals
		{
			get
			{
				return this.secVals;
			}
		}

		public IQualifiedDouble[] SecMinVals
		{
			get
			{
				return this.secMinVals;
			}
		}

		public IQualifiedDouble[] SecMaxVals
		{
			get
			{
				return this.secMaxVals;
			}
		}

		public string[] SecUnits
		{
			get
			{
				return secUnits;
			}
		}

		public string[] SecNames
		{
			get
			{
				return secNames;
			}
		}

		public void ReflectToCmuCorrectionStandard(ICmuCorrection cmu)
		{
			// The index is found from SelectedModel's position in Models. For example, with Models
			// [A, B, C] and B selected, the index is 1, so Standards[1] becomes cmu.Standard and
			// receives PriVals[1] and SecVals[1].
			int index = this.models.IndexOf(this.selectedModel);
			// cmu.Standard is assigned first because the next two lines write through it. Only the
			// selected model's values are written back; edits to the other models are not.
			cmu.Standard = cmu.Standards[index];
			cmu.Standard.Primary = PriVals[index];
			cmu.Standard.Secondary = SecVals[index];
		}
	}
}
