using System.ServiceModel;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der gemeinsame WCF-Vertrag der Dienste eines Elementtyps.
    /// </summary>
    [ServiceContract]
    public interface IImplementation<T>
    {
    }
}
