/*
 * Holds plain values for terrain detail, tree settings and ambient particle size and emission;
 * nothing here reads or applies them.
 */
using UnityEngine;

public class SceneSettings
{
	public bool sceneInitialized;
	public float detailObjectDistance;
	public float detailObjectDensity;
	public float treeDistance;
	public float nearTerrainPixelError;
	public float terrainTreesBillboardStart;
	public int maxMeshTrees;
	public int heightmapMaximumLOD;
}

class AmbientParticleSettings
{
	public float minSize;
	public float maxSize;
	public float minEmission;
	public float maxEmission;
}
