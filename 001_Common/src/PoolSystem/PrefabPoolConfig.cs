using System;


namespace PoolSystem
{
   // Seperate from SpawnPool so that PrefabPool does not require the SpawnPool to exist first.
   // Just need to Instantiate a PrefabPool
   [Serializable]
   public class PrefabPoolConfig
   {
      /// <summary>
      /// No initializer, so it stays 0 unless serialized data sets it.
      /// </summary>
      public int cullAbove;

      // Sets up the prefab pool with our (serialized) settings.
      public void SetupPrefabPool (PrefabPool prefabPool)
      {
         prefabPool.isIntialized = true;

         prefabPool.cullAbove = this.cullAbove;
         prefabPool.cullDelay = this.cullDelay;
         prefabPool.cullMaxPerPass = this.cullMaxPerPass;
         prefabPool.cullDespawned = this.cullDespawned;
         prefabPool.cullSelfWhenEmpty = this.cullSelfWhenEmpty;

         // Preloading is always turned off for pools set up here, whatever the pool held before.
         prefabPool.preloadAmount = 0;

         prefabPool.spawnCullDelay = this.spawnCullDelay;
         prefabPool.spawnCullDelayAbove = this.spawnCullDelayAbove;

         // Called last so Init sees every copied setting.
         prefabPool.Init();
      }

      // Culling timers.
      public int cullDelay = 30;
      public int cullMaxPerPass = 5;
      public bool cullDespawned = true;
      public bool cullSelfWhenEmpty = true;

      public int cullPrefabDelay = 30;

      public int spawnCullDelay = 3;
      public int spawnCullDelayAbove = 5;
   }

}
