// Placeholder for namespace bririlin.unity.ui (Graphics, Font, Image), which another branch adds: it is replaced on merging.
namespace bririlin.unity.ui { }
