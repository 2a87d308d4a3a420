/*
 * Keeps one lazily created manager that holds at most one ZxSTunnel built from the saved config.
 * startTunnelAsync disposes any earlier tunnel before it reads the config and starts a new one,
 * and stop disposes the current one.
 */
using System;

namespace SuperBrowserShared
{
    public class ZxTunnelManager
    {
        private static ZxTunnelManager _instance = null;
        ZxSTunnel tunnel;
        public static ZxTunnelManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ZxTunnelManager();
                }

                return _instance;
            }
        }

        private ZxTunnelManager()
        {
        }

        public async void startTunnelAsync()
        {
            if (tunnel != null)
            {
                tunnel.Dispose();
            }

            // With no readable config, the disposed tunnel stays referenced and no new one is
            // started.
            ZxSTunnelConfig config = ZxSTunnelConfig.getConfig();
            if (config != null)
            {
                tunnel = new ZxSTunnel(config);
                // Each data report from the tunnel goes to the info log under this class's name.
                tunnel.OnReviceData = (sender, arg) =>
                {
                    SuperBrowserCommonShared.Helpers.LogHelper.Info(GetType().Name, "Tunnel OnReviceData", arg);
                };
                await tunnel.start();
            }
        }

        public void stop()
        {
            tunnel?.Dispose();
        }
    }
}
