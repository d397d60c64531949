/*
 * A journal entry with a header, a description and an optional link to a Quality, kept as plain
 * virtual properties.
 */
using System;
using PrideRel.Core;



namespace PrideRel.Core
{
	public class JournalEntry : Entity
	{
		private string _header;
		private string _description;
		private Quality _quality;
		
		#region Getters and setters
		virtual public String Header
		{
			get { return _header; }
			set { _header = value; }
		}

		virtual public String Description
		{
			get { return _description; }
			set { _description = value; }
		}

		/// <summary>
		/// Backed by the field _quality; no check ties it to the text fields.
		/// </summary>
		virtual public Quality LinkedQuality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		#endregion





	}
}
