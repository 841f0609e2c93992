/*
 * Names the two sample projects available to a survey.
 */
namespace NetSpot.Survey {
    public enum SampleProject {
        HomeOfficeAndFamilySpace,
        SingleFamilyHouse
    }
}
