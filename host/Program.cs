/*
 * Starts one self-hosted SOAP service host for each listed service type, over basic HTTP, at the
 * configured UrlBase plus the type name and ".svc". Each host also exposes metadata over HTTP GET.
 * After every host is open and its address printed, the main thread sleeps forever so the process
 * keeps serving.
 */
using SYDENOR.Cotizador.Services;
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;

namespace SYDENOR.Cotizador.Host
{
    public static class Program
    {
        public static void Main()
        {
            Type[] servicios = { typeof(Generales), typeof(CotizadorAutos), typeof(CotizadorMotos), typeof(CotizadorVivienda),
                typeof(CotizadorGM), typeof(MantenimientoDinamico), typeof(SolVidaRemesa) };
            foreach (Type servicio in servicios)
            {
                ServiceHost host = new ServiceHost(servicio, new Uri(ConfigurationManager.AppSettings["UrlBase"] + servicio.Name + ".svc"));
                // The contract is found by naming convention: each type must implement an
                // interface called "I" plus its own name.
                host.AddServiceEndpoint(servicio.GetInterface("I" + servicio.Name), new BasicHttpBinding(), "");
                host.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });
                host.Open();
                Console.WriteLine(host.BaseAddresses[0]);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
