using System.Collections.Generic;

namespace C3DRoadMarkings.Models
{
    //Anytime you have a varible that represents categroy always cretae an interface and then a calss to represent the vatribale

    internal interface IRoadIMarkingsCategory
    {
        //contains key the name of the mrking type name or category
        Dictionary<string, List<string>> DictMarkingTypeAndAbb { get; set; }
        /// <summary>
        /// Like the dictionary, this and the category are settable, so holders of the interface can
        /// replace them.
        /// </summary>
        List<MarkingType> MarkingTypes { get; set; }
        EnumRoadMarkingCategroy RoadMarkingCategroy { get; set; }
        void InitializeCategoryProps();
    }
}
