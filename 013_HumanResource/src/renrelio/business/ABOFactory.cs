/*
 * Abstract factory with one shared instance that supplies a job-website object and the stored web
 * user name, password and company name; callers read BOFactory, which creates a DBBOFactory on
 * first use unless another factory was assigned first.
 */
using humanresource.business;

namespace renrelio.business
{
	public abstract class ABOFactory
	{
        public abstract bi.IJobWebsite GetJobWebsiteBI(string proxyname);
        public abstract void Reset();

        protected ABOFactory()
        {
            
        }

        private static ABOFactory bofactory = null;
        public static ABOFactory BOFactory
        {
            set { bofactory = value; }
            // Assigning null makes the next read create a fresh DBBOFactory.
            get 
            {
                if (bofactory == null)
                {
                    bofactory = new DBBOFactory();
                }
                return bofactory;
            }
        }

        public abstract string WebUserName
        {
            get;
            set;
        }

        public abstract string WebPassword
        {
            get;
            set;
        }

        public abstract string CompanyName
        {
            get;
            set;
        }
	}
}
