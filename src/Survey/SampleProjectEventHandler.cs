/*
 * Delegate signature for events that carry SampleProjectEventArgs data.
 */
namespace NetSpot.Survey {
    public delegate void SampleProjectEventHandler(object sender, SampleProjectEventArgs args);
}
