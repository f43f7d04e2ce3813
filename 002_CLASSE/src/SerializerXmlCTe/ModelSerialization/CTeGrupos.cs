namespace CLASSE.SerializerXmlCTe.ModelSerialization
{
    /// <summary>
    /// The rem group of a CT-e; no element of it is read.
    /// </summary>
    public class Remetente
    {
    }

    /// <summary>
    /// The infRespTec group of a CT-e; no element of it is read.
    /// </summary>
    public class infRespTec
    {
    }
}
