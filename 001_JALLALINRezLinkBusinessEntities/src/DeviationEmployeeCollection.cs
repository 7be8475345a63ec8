#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

#endregion Using Directives

namespace JALLALIN.RezLink.BusinessEntities
{
    #region DeviationEmployee Collection
    /// <summary>
    /// Collection of DeviationEmployee objects
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    public class DeviationEmployeeCollection : Collection<DeviationEmployee>
    {

    }
    #endregion DeviationEmployee Collection
}
