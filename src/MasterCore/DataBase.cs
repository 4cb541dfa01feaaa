/*
 * An in-memory registry that ties bridges and beacons to users, keyed by UUID. Users must be added
 * first, because AddBridge and AddBeacon silently ignore unknown users. Bridges carry a stored
 * config, which GetBridgeConfig reads and SetBridgeConfig replaces only for bridges already added.
 * IsBeaconOf matches a beacon to a bridge by comparing their owners.
 */
using System;
using System.Collections.Generic;
using MasterCore.models;

namespace MasterCore
{
    public class DataBase
    {
        #region GLOBAL VARIABLE

        /// <summary>
        /// AddUser keeps this list free of duplicates. Contains is a linear search.
        /// </summary>
        private List<String> _users = new List<String>();
        private Dictionary<String, String> _bridgeUsers = new Dictionary<String, String>();
        private Dictionary<String, BridgeConfigModel> _bridgeConfigs = new Dictionary<String, BridgeConfigModel>();
        private Dictionary<String, String> _beaconUsers = new Dictionary<String, String>();

        #endregion

        #region REGISTRY

        public void AddUser(String userUUID)
        {
            if (!_users.Contains(userUUID)) _users.Add(userUUID);
        }

        public void AddBridge(String userUUID, String bridgeUUID, BridgeConfigModel config)
        {
            if (!_users.Contains(userUUID)) return;
            // Adding a bridge again replaces both its owner and its config.
            _bridgeUsers[bridgeUUID] = userUUID;
            _bridgeConfigs[bridgeUUID] = config;
        }

        public void AddBeacon(String userUUID, String beaconUUID)
        {
            if (_users.Contains(userUUID)) _beaconUsers[beaconUUID] = userUUID;
        }

        public void DeleteBeacon(String beaconUUID)
        {
            // Removing an unregistered beacon does nothing.
            _beaconUsers.Remove(beaconUUID);
        }

        #endregion

        #region LOOKUP

        // The registered config of the bridge, or null when the bridge is not registered.
        public BridgeConfigModel GetBridgeConfig(String bridgeUUID)
        {
            BridgeConfigModel config;
            _bridgeConfigs.TryGetValue(bridgeUUID, out config);
            return config;
        }

        public void SetBridgeConfig(String bridgeUUID, BridgeConfigModel config)
        {
            // An unregistered bridge is ignored, so this method never adds a bridge.
            if (_bridgeConfigs.ContainsKey(bridgeUUID)) _bridgeConfigs[bridgeUUID] = config;
        }

        // True when the beacon is registered to the same user as the bridge.
        public bool IsBeaconOf(String bridgeUUID, String beaconUUID)
        {
            String bridgeUser, beaconUser;
            // Both lookups must succeed. For example, bridge B and beacon K both owned by u1 give
            // true, but an unregistered K gives false. A null UUID makes TryGetValue throw
            // ArgumentNullException.
            return _bridgeUsers.TryGetValue(bridgeUUID, out bridgeUser) && _beaconUsers.TryGetValue(beaconUUID, out beaconUser) && bridgeUser.Equals(beaconUser);
        }

        #endregion
    }
}
