/*
 * Concrete factory that resolves job-website objects and caches three settings read from and
 * written back to the system parameter store. GetJobWebsiteBI keeps one GeneralWebsite per
 * instance and rebuilds it only when none is cached or a different non-null proxy name is
 * requested. Reset drops the cached website so the next call rebuilds it. Each string property
 * loads its value on first read and writes through to the store on set.
 */
using System;
using rennenex.business;
using rennenex.business.bi;
using humanresource.business.bi;
using humanresource.business;

namespace renrelio.business
{
    public class DBBOFactory:ABOFactory
    {
        private string _username = null;
        private string _passwaord = null;
        private string _companyname = null;

        private bi.IJobWebsite _website = null;

        /// <summary>
        /// Both business objects are created once per factory instance, when it is constructed.
        /// </summary>
        SystemParamBI _systembi = rennenex.business.ABusinessFactory.BusinessFactory.CreateSystemParamBI();
        WebsiteBI _websitebi = humanresource.business.ABusinessFactory.BusinessFactory.CreateWebsiteBI();
        public DBBOFactory()
        {
        }

        public override void Reset()
        {
            _website = null;
        }

        public override bi.IJobWebsite GetJobWebsiteBI(string proxyname)
        {
            // A null proxyname reuses whatever website is cached, so after a call with "abc" a
            // call with null still returns the "abc" site.
            if (_website == null || (proxyname != null && proxyname != _website.ProxyName))
            {
                // Falls back to "wzrc" when the name is empty, is "wzrc", or matches no row;
                // single quotes are doubled before the name is put into the condition.
                if ((proxyname == null || proxyname.Length == 0) || proxyname == "wzrc" || _websitebi.GetCountByCondition("proxyname='" + proxyname.Replace("'", "''") + "'") == 0)
                {
                    _website = new bo.GeneralWebsite("wzrc");
                }
                else
                {
                    _website = new bo.GeneralWebsite(proxyname);
                }
            }
            return _website;
        }

        public override string WebUserName
        {
            get
            {
                // A null cache means not yet loaded, so if the query returns null the store is
                // queried again on the next read.
                if (_username == null)
                {
                    _username = _systembi.QueryValueByName("招聘网用户名");
                }
                return _username;
            }
            set
            {
                _username = value;
                _systembi.UpdateValue("招聘网用户名", _username);
            }
        }

        public override string WebPassword
        {
            get
            {
                if (_passwaord == null)
                {
                    _passwaord = _systembi.QueryValueByName("招聘网密码");
                }
                return _passwaord;
            }
            set
            {
                _passwaord = value;
                _systembi.UpdateValue("招聘网密码", _passwaord);
            }
        }

        public override string CompanyName
        {
            get
            {
                if (_companyname == null)
                {
                    _companyname = _systembi.QueryValueByName("企业名称");
                }
                return _companyname;
            }
            set
            {
                _companyname = value;
                _systembi.UpdateValue("企业名称", _companyname);
            }
        }
    }
}
