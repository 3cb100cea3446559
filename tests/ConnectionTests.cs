/*
 * Drives the car shop's reward-ad button against the connection check, with HttpClient's
 * process-wide default proxy pointed at a loopback port. In one case that port serves a single
 * fixed 200 reply; in the other, nothing listens on it. Each test seeds 100 coins and runs a first
 * frame. It then presses the button and reads the coin total and the not-ready image.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The scripts check the connection by fetching a fixed address; here every request goes through a
// proxy on this machine, so nothing leaves it.
public class ConnectionTests : EngineTest {

	// A proxy on 127.0.0.1 that answers one request with a short page.
	static int Answering () {
		// Port 0 lets the system pick a free port, which is read back from LocalEndpoint after
		// Start.
		TcpListener listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		Task.Run (() => {
			using (TcpClient client = listener.AcceptTcpClient ())
			using (NetworkStream stream = client.GetStream ()) {
				StreamReader reader = new StreamReader (stream);
				// Reads the request head up to its blank line, so the reply is written only after
				// the whole request has arrived.
				while (reader.ReadLine () != "") {
				}
				byte[] page = System.Text.Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
				stream.Write (page, 0, page.Length);
			}
			listener.Stop ();
		});
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	/// <summary>
	/// Binds a free port and releases it at once, so a connection through it is refused.
	/// </summary>
	static int Closed () {
		TcpListener listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop ();
		return port;
	}

	static selectcar Shop (int proxyPort) {
		HttpClient.DefaultProxy = new WebProxy ("http://127.0.0.1:" + proxyPort);
		PlayerPrefs.SetInt ("coin", 100);
		selectcar shop = Place<selectcar> ("shop", 5);
		// The ad image starts hidden, so the tests can tell whether the button showed it.
		Hide (shop.adimage);
		Host.Frame (0.02f);
		return shop;
	}

	[Fact]
	public void selectcar_adButton1_online_adds_500_coins () {
		selectcar shop = Shop (Answering ());
		shop.adButton1 ();
		Host.Frame (0.02f);
		Assert.Equal (600, PlayerPrefs.GetInt ("coin"));
		Assert.False (shop.adimage.activeSelf);
	}

	[Fact]
	public void selectcar_adButton1_offline_shows_the_not_ready_image_for_5_seconds () {
		selectcar shop = Shop (Closed ());
		shop.adButton1 ();
		Host.Frame (0.02f);
		Assert.Equal (100, PlayerPrefs.GetInt ("coin"));
		Assert.True (shop.adimage.activeSelf);
		Host.Run (4.9f);
		Assert.True (shop.adimage.activeSelf);
		Host.Run (0.2f);
		Assert.False (shop.adimage.activeSelf);
	}
}
