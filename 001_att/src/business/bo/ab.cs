namespace att.business.bo{using System;using rennenex.db;using System.Data;using att.business.bi;public class AttClassBO : DefaultAttClassBO ,AttClassBI{public AttClassBO():base(){}} }
