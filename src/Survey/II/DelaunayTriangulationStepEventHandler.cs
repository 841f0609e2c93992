/*
 * Delegate signature for events that report a Delaunay triangulation step.
 */
namespace NetSpot.Survey.II {
    public delegate void DelaunayTriangulationStepEventHandler(object sender, DelaunayTriangulationStepEventArgs args);
}
