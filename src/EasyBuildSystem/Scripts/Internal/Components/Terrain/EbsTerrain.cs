/*
 * Captures a terrain's grass and detail layers when play starts and writes them back when the
 * application quits, so vegetation cleared during play can be restored. TerrainData maps each
 * detail prototype index to its density grid; SaveTerrainData fills it and raises the
 * terrain-saved event, and LoadTerrainData reads it back. RemoveGrassToPosition clears detail
 * cells around a world point, and CheckNearestTree tests tree distances on a terrain passed in by
 * the caller. Every public method first returns early when ActiveTerrain is unset.
 */
using System.Collections.Generic;
using UnityEngine;
using EasyBuildSystem.Scripts.Events;
using EasyBuildSystem.Scripts.Internal.Components.Utils;

namespace EasyBuildSystem.Scripts.Internal.Components.Terrain
{
    public class EbsTerrain : EbsEntity
    {
        public UnityEngine.Terrain               ActiveTerrain;
        public string                            TerrainTagName = "Terrain";
        /// <summary>
        /// Key is the detail prototype index; value is that layer's full density grid, detailWidth
        /// by detailHeight.
        /// </summary>
        public Dictionary<int, int[,]>           TerrainData   = new Dictionary<int, int[,]>();

        #region PUBLIC

        /// <summary>
        /// Save all Terrains Data (Details etc..)
        /// </summary>
        public void SaveTerrainData()
        {
            if (!ActiveTerrain)
                return;

            // A fresh dictionary is used so repeated saves do not hit duplicate-key errors from
            // Add.
            TerrainData = new Dictionary<int, int[,]>();

            for (int i = 0; i < ActiveTerrain.terrainData.detailPrototypes.Length; i++)
                TerrainData.Add(i, ActiveTerrain.terrainData.GetDetailLayer(0, 0, ActiveTerrain.terrainData.detailWidth, ActiveTerrain.terrainData.detailHeight, i));

            EbsEvents.TerrainSaved();
        }

        /// <summary>
        /// Load all Terrains Data (Details etc...)
        /// </summary>
        public void LoadTerrainData()
        {
            if (!ActiveTerrain)
                return;

            // Every current layer index must already be stored by SaveTerrainData; a missing index
            // makes the dictionary lookup throw.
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

            // The guard above checks ActiveTerrain, but the trees are read from the terrain
            // argument.
            TreeInstance[] trees = terrain.terrainData.treeInstances;

            if (trees.Length > 0)
            {
                foreach (TreeInstance t in trees)
                {
                    // Tree positions are normalized 0–1 values. For example, (0.5, 0, 0.25) on a
                    // terrain of size (1000, 600, 1000) at the origin gives (500, 0, 250).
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
            if(!ActiveTerrain)
                return;

            for (int i = 0; i < ActiveTerrain.terrainData.detailPrototypes.Length; i++)
            {
                int detailResolution = ActiveTerrain.terrainData.detailResolution;

                // A non-square terrain ends the whole method, so no layer is changed.
                if (ActiveTerrain.terrainData.size.x != ActiveTerrain.terrainData.size.z)
                    return;

                // Converts world units to detail cells. For example, a detailResolution of 512 on
                // a terrain 1024 wide gives 0.5, so a world offset of (100, 0, 200) becomes (50,
                // 0, 100). Only the offset is scaled; radius is used as given, in cells.
                float divisor = detailResolution / ActiveTerrain.terrainData.size.x;
                var positionPercentage = position - ActiveTerrain.transform.position;
                positionPercentage *= divisor;
                var data = new float[4];
                data[0] = positionPercentage.z + radius;
                data[1] = positionPercentage.z - radius;
                data[2] = positionPercentage.x + radius;
                data[3] = positionPercentage.x - radius;
                int[,] details = ActiveTerrain.terrainData.GetDetailLayer(0, 0, ActiveTerrain.terrainData.detailWidth, ActiveTerrain.terrainData.detailHeight, i);

                // A cell [x, y] is zeroed only when x lies strictly between the scaled z ± radius
                // and y lies strictly between the scaled x ± radius.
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
            // Puts back the layers captured in Start, undoing grass removed during play.
            LoadTerrainData();
        }
    }
}
