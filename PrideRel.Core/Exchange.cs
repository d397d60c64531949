/*
 * Data entity for a named exchange, holding an image, a description, its shops and a list of
 * integer setting ids.
 */
using System;
using System.Collections.Generic;

namespace PrideRel.Core
{
	public class Exchange : EntityWithName
	{
		public override String Name { get; set; }
		public virtual String Image { get; set; }
		public virtual String Description { get; set; }
		public virtual IList<Shop> Shops { get; set; }
		public virtual List<Int32> SettingIds { get; set; }
	}
}
