/*
 * Builds the vendor document category list. The converting constructor takes document-type
 * entities, each tagged with a category name, and groups them into VendorDocumentCategory objects
 * in order of first appearance. Within each category, DTO VendorDocumentType entries keep their
 * input order. The category name also decides AppliesTo, marking a category for the driver list or
 * the vehicle list.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    /// <summary>
    /// The two constants are the values the response constructor assigns to AppliesTo.
    /// </summary>
    public class VendorDocumentCategory
    {
        [IgnoreDataMember]
        public const string VehicleList = "VehicleList";

        [IgnoreDataMember]
        public const string DriverList = "DriverList";

        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string AppliesTo { get; set; }

        [DataMember]
        public List<VendorDocumentType> Types { get; set; }

    }

    public class VendorDocumentType
    {
        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool ExpirationRequired { get; set; }

        [DataMember]
        public bool AllowDriverEdit { get; set; }
    }

    /// <summary>
    /// These auto properties bypass the inherited keyed store used by BaseRequest's own fields.
    /// </summary>
    public class VendorDocumentCategoryListRequest : BaseRequest, IHasAccountID, IHasDriverID
    {
        [DataMember]
        public int AccountID { get; set; }

        [DataMember]
        public string AccountSecureID { get; set; }

        [DataMember]
        public int DriverID { get; set; }

        [DataMember]
        public string DriverSecureID { get; set; }
    }

    public class VendorDocumentCategoryListResponse : BaseResponse
    {
    	#region Constants
        [IgnoreDataMember]
        public const string Category_Vehicle = "Vehicle Docs";

        [IgnoreDataMember]
        public const string Category_Company = "Company Docs";

        [IgnoreDataMember]
        public const string Category_Chauffeur = "Chauffeur Docs";

        [IgnoreDataMember]
        public const string Category_DriverPhotos = "Driver Photo";
        
        #endregion

        [DataMember]
        public List<VendorDocumentCategory> Data { get; set; }

        /// <summary>
        /// The cast names the entity list type so that null reaches the converting constructor,
        /// which then leaves Data null rather than empty.
        /// </summary>
        public VendorDocumentCategoryListResponse() :
            this((IList<JALLALIN.RezLink.BusinessEntities.VendorDocumentType>) null) { }

        /// <param name="collection"></param>
        public VendorDocumentCategoryListResponse(IList<BusinessEntities.VendorDocumentType> collection) : base() 
        {
            // An empty collection is treated like null, and Data stays null.
            if (collection != null && collection.Count > 0)
            {
                this.Data = new List<VendorDocumentCategory>();

                foreach (BusinessEntities.VendorDocumentType item in collection)
                {
                    // Only ExpirationRequired, ID and Name are copied, so AllowDriverEdit keeps
                    // its default of false. Convert.ToString turns a numeric ID of 7 into "7".
                    VendorDocumentType type = new VendorDocumentType()
                    {
                        ExpirationRequired = item.IsExpirationRequired,
                        ID = Convert.ToString(item.VendorDocumentID),
                        Name = item.DocumentType
                    };

                    // An exact, case-sensitive linear scan of the categories built so far, so
                    // "Vehicle Docs" and "vehicle docs" become two categories.
                    VendorDocumentCategory category = Data.FirstOrDefault(c => c.Category == item.DocumentCategory);
                    if (category == null)
                    {
                        category = new VendorDocumentCategory() 
                        { 
                            Category = item.DocumentCategory,
                            Types = new List<VendorDocumentType>()
                        };

                        // Items in "Vehicle Docs", "Chauffeur Docs", "Vehicle Docs" give two
                        // categories: Vehicle Docs with VehicleList and two types, then Chauffeur
                        // Docs with DriverList and one type. "Company Docs" or any other name
                        // leaves AppliesTo null.
                        if (item.DocumentCategory == VendorDocumentCategoryListResponse.Category_Chauffeur ||
                            item.DocumentCategory == VendorDocumentCategoryListResponse.Category_DriverPhotos)
                        {
                            category.AppliesTo = JALLALIN.RezLink.BusinessEntities.DTO.VendorDocumentCategory.DriverList;
                        }
                        else if (item.DocumentCategory == VendorDocumentCategoryListResponse.Category_Vehicle)
                        {
                            category.AppliesTo = JALLALIN.RezLink.BusinessEntities.DTO.VendorDocumentCategory.VehicleList;
                        }

                        Data.Add(category);
                    }
                    // Runs for both new and existing categories, so every input item adds exactly
                    // one type.
                    category.Types.Add(type);
                }
            }
        }
    }
}
