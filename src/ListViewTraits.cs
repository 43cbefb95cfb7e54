/*
 * Holds the display settings for a ListView: a font loaded from this class's resources, empty fore
 * and back colors, and an item-traits object chosen by view mode. ApplyTo pushes the font and both
 * colors onto a given ListView. Only the Details and List views are accepted.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Agilent.BELDEREX.Profile
{
	internal class ListViewTraits
	{
		// constructors
		internal ListViewTraits()
			: this(View.Details)
		{}

		/// <summary>
		/// Details maps to DetailedListViewItemTraits and List maps to ListedListViewItemTraits.
		/// SmallIcon and any other view throw ArgumentException.
		/// </summary>
		internal ListViewTraits(View view)
		{
			switch (view)
			{
				case View.Details: itemTraits = new DetailedListViewItemTraits();	break;
				case View.List: itemTraits = new ListedListViewItemTraits();		break;
				case View.SmallIcon: throw new ArgumentException("No support on this namespace.");
				default: throw new ArgumentException("No support on this namespace.");
			}
		}

		/// <summary>
		/// Runs once before the class is first used, so every instance shares the same font and
		/// colors.
		/// </summary>
		static ListViewTraits()
		{
			ResourceManager resources = new ResourceManager(typeof(ListViewTraits));
			font = ((Font)(resources.GetObject("$this.Font")));
			// Color.Empty makes a WinForms control fall back to its default or ambient color
			// instead of a fixed one.
			foreColor = Color.Empty;
			backColor = Color.Empty;
		}

		// interfaces
		internal Font Font
		{
			get	{ return font;	}
		}

		internal Color ForeColor
		{
			get	{ return foreColor;	}
		}

		internal Color BackColor
		{
			get	{ return backColor;	}
		}

		internal ListViewItemTraits ItemTraits
		{
			get { return itemTraits; }
		}

		// implementations
		internal void ApplyTo(ListView target)
		{
			// A null target throws before any property is changed.
			if(null == target)
				throw new ArgumentNullException();

			Adjust(target);
		}
	
		// specifics
		private void Adjust(ListView target)
		{
			target.Font			= font;
			target.ForeColor	= foreColor;
			target.BackColor	= backColor;
		}

		private static Font		font;
		private static Color	foreColor;
		private static Color	backColor;
		private ListViewItemTraits itemTraits;
	}
}
