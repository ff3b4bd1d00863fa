/*
 * Empty base class; AddAllServicesSingleton registers every concrete subclass as a singleton.
 */
namespace Fenratra.Core.Service
{
    public abstract class FenratraBaseService
    {
    }
}
