/*
 * The using directive picks which CreaterService gets built, a new SqlServer one per call.
 */
using codeCreaterDAL.SqlServer;


namespace codeCreaterFactory
{
    public class SqlDALFactory:AbstractDALFactory
    {
        public override IcodeCreater.ICreaterService CreateCreaterService()
        {
            return new CreaterService();
        }

    
    }
}
