/*
 * Holds the same save, restore, tree-check and grass-clearing logic as the other terrain
 * component, for a second terrain. The only difference is that saving raises the Terrain1Saved
 * event. Start snapshots every detail layer into TerrainData, and OnApplicationQuit writes those
 * grids back. Each public method does nothing, or returns false, while ActiveTerrain is
 * unassigned.
 */
using System.Collections.Generic;
using UnityEngine;
using EasyBuildSystem.Scripts.Events;
using EasyBuildSystem.Scripts.Internal.Components.Utils;

namespace EasyBuildSystem.Scripts.Internal.Components.Terrain
{
    public class EbsTerrain2 : EbsEntity
    {
        public UnityEngine.Terrain ActiveTerrain;
        public string TerrainTagName = "Terrain1";
        /// <summary>
        /// Maps each detail prototype index to the density grid read from the whole detail area.
        /// </summary>
        public Dictionary<int, int[,]> TerrainData = new Dictionary<int, int[,]>();

        #region PUBLIC

        /// <summary>
        /// Save all Terrains Data (Details etc..)
        /// </summary>
        public void SaveTerrainData()
        {
            if (!ActiveTerrain)
                return;

            // Replaced on each save, so calling it twice does not fail on duplicate keys.
            TerrainData = new Dictionary<int, int[,]>();

            for (int i = 0; i < ActiveTerrain.terrainData.detailPrototypes.Length; i++)
                TerrainData.Add(i, ActiveTerrain.terrainData.GetDetailLayer(0, 0, ActiveTerrain.terrainData.detailWidth, ActiveTerrain.terrainData.detailHeight, i));

            EbsEvents.Terrain1Saved();
        }

        /// <summary>
        /// Load all Terrains Data (Details etc...)
        /// </summary>
        public void LoadTerrainData()
        {
            if (!ActiveTerrain)
                return;

            // Lookup throws if a prototype index was not present at save time.
            for (int i = 0; i < ActiveTerrain.terrainData.detailPrototypes.Length; i++)
                ActiveTerrain.terrainData.SetDetailLayer(0, 0, i, TerrainData[i]);
        }

        /// <summary>
        /// Check the nearest trees in the specified position with a radius and returns true if a tree is found.
        /// </summary>
        public bool CheckNearestTree(Vector3 position, float radius, UnityEngine.Terrain terrain)
        {
            if (!ActiveTerrain)
                return false;

            // Tree data comes from the supplied terrain, not from ActiveTerrain.
            TreeInstance[] trees = terrain.terrainData.treeInstances;

            if (trees.Length > 0)
            {
                foreach (TreeInstance t in trees)
                {
                    // Scales the normalized tree position by terrain size and adds the terrain
                    // origin to get world space. The match uses strict less-than against radius.
                    var worldPosition = Vector3.Scale(t.position, terrain.terrainData.size) + terrain.transform.position;

                    if (Vector3.Distance(worldPosition, position) < radius)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Remove all grasses and vegetations from the area position with radius.
        /// </summary>
        public void RemoveGrassToPosition(Vector3 position, float radius)
        {
            if (!ActiveTerrain)
                return;

            for (int i = 0; i < ActiveTerrain.terrainData.detailPrototypes.Length; i++)
            {
                int detailResolution = ActiveTerrain.terrainData.detailResolution;

                // The world-to-cell conversion uses size.x for both axes, so any terrain whose
                // width differs from its length is skipped entirely.
                if (ActiveTerrain.terrainData.size.x != ActiveTerrain.terrainData.size.z)
                    return;

                // detailResolution divided by width gives cells per world unit; for example, 256 /
                // 512 = 0.5.
                float divisor = detailResolution / ActiveTerrain.terrainData.size.x;
                var positionPercentage = position - ActiveTerrain.transform.position;
                positionPercentage *= divisor;
                var data = new float[4];
                data[0] = positionPercentage.z + radius;
                data[1] = positionPercentage.z - radius;
                data[2] = positionPercentage.x + radius;
                data[3] = positionPercentage.x - radius;
                int[,] details = ActiveTerrain.terrainData.GetDetailLayer(0, 0, ActiveTerrain.terrainData.detailWidth, ActiveTerrain.terrainData.detailHeight, i);

                // Sets density to 0 in cells whose first index falls inside the scaled z range and
                // whose second index falls inside the scaled x range, with both bounds exclusive.
                for (int y = 0; y < ActiveTerrain.terrainData.detailHeight; y++)
                    for (int x = 0; x < ActiveTerrain.terrainData.detailWidth; x++)
                        if (data[0] > x && data[1] < x && data[2] > y && data[3] < y)
                            details[x, y] = 0;

                ActiveTerrain.terrainData.SetDetailLayer(0, 0, i, details);
            }
        }

        #endregion

        void Start()
        {
            SaveTerrainData();
        }

        void OnApplicationQuit()
        {
            // Restores the snapshot taken in Start.
            LoadTerrainData();
        }
    }
}
