/*
 * Turns a database type name into the matching concrete factory. Callers call ChooseFactory first,
 * then call CreateCreaterService on the returned factory to get that backend's service.
 */
namespace codeCreaterFactory
{
    public abstract class AbstractDALFactory
    {
        //抽象方法，用以创建产品
        public abstract IcodeCreater.ICreaterService CreateCreaterService();

        //静态方法，根据传入的数据库具体类型，选择此类型的工厂，并返回该工厂
        public static AbstractDALFactory ChooseFactory(string DBType)
        {
            AbstractDALFactory factory=null;
            // The match is exact and case-sensitive, so any other value, null included, matches no
            // case and leaves factory null.
            switch (DBType)
            {
                case "SqlServer":
                    {
                        factory = new SqlDALFactory();
                        break;
                    }
                case "Access":
                    {
                        factory = new AccessDALFactory();
                        break;
                    }
                case "Oracle":
                    {
                        factory = new OracleDALFactory();
                        break;
                    }
            }
            // Callers must check for null before creating the service.
            return factory;
        }

    }
}
