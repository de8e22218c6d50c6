/*
 * Holds one active IPlatform: Initialize picks Steam for an ISteamConfig and Unity otherwise, and
 * Update and OnDestroy route to it with exceptions logged, not thrown.
 */
using System;
using UnityEngine;

namespace ZenveVik.Platform
{
	public static class Platform
	{
		private static IPlatform current;

		public static void Initialize(IPlatformConfig config)
		{
			if (config is ISteamConfig)
				current = new Steam();

			if (current == null)
				current = new Unity();

			try
			{
				current.Initialize(config);
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
		}

		public static void Update()
		{
			try
			{
				current?.Update();
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
		}

		public static void OnDestroy()
		{
			try
			{
				current?.OnDestroy();
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
		}

		public static IPlatform Get()
		{
			// Before Initialize, each call returns a new Unity instance that is not stored.
			if (current == null)
				return new Unity();

			return current;
		}
	}
}
