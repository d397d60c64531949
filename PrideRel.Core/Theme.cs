/*
 * Theme settings: a name, a hosted URL, a bucket name and an email template. The email template
 * getter throws InvalidOperationException while its field is null, so the template must be
 * assigned before it is read. The other properties return whatever is stored, null included.
 */
using System;

namespace PrideRel.Core
{
    public class Theme : Entity
    {
        private string _name;
        private string _hostedUrl;
        private string _bucketName;
        private string _emailTemplate;

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public virtual string HostedUrl
        {
            get { return _hostedUrl; }
            set { _hostedUrl = value; }
        }

        public virtual string BucketName
        {
            get { return _bucketName; }
            set { _bucketName = value; }
        }

        public virtual string EmailTemplate
        {
            get
            {
                if (_emailTemplate == null)
                {
                    throw new InvalidOperationException("Email template must be retrieved by ThemeService before this property is accessed");
                }

                return _emailTemplate;
            }

            set
            {
                // Assigning null here makes the next read throw again.
                _emailTemplate = value;
            }
        }
    }
}
