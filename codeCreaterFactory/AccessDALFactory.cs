/*
 * The using directive picks which CreaterService gets built, a new Access one per call.
 */
using codeCreaterDAL.Access;

namespace codeCreaterFactory
{
    public class AccessDALFactory:AbstractDALFactory
    {
        public override IcodeCreater.ICreaterService CreateCreaterService()
        {
            return new CreaterService();
        }
    }
}
