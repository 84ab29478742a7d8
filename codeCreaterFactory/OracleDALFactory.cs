/*
 * The using directive picks which CreaterService gets built, a new Oracle one per call.
 */
using codeCreaterDAL.Oracle;

namespace codeCreaterFactory
{
    public class OracleDALFactory:AbstractDALFactory
    {
        public override IcodeCreater.ICreaterService CreateCreaterService()
        {
            return new CreaterService();
        }
    }
}
