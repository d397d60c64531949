/*
 * Holds sidebar content for an Area: a title, a description, an image and a teaser. All of these
 * are plain settable properties with no defaults or checks.
 */
using PrideRel.Core.Enums;

namespace PrideRel.Core
{
    public class SidebarContent : Entity
    {

		private string _title;
		private string _description;
		/// <summary>
		/// The Area this content belongs to. It stays null until assigned, like every string field
		/// here.
		/// </summary>
		private Area _area;
        private string _image;
        private string _teaser;

        public virtual string Title
        {
            get { return _title; }
            set { _title = value; }
        }

		public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

		public virtual Area Area
        {
            get { return _area; }
            set { _area = value; }
        }

		public virtual string Image
        {
            get { return _image; }
            set { _image = value; }
        }

		public virtual string Teaser
        {
            get { return _teaser; }
            set { _teaser = value; }
        }

    }
}
