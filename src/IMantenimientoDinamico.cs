using System.ServiceModel;

namespace SYDENOR.Cotizador.Services
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the interface name "IMantenimientoDinamico" in both code and config file together.
    [ServiceContract]
    public interface IMantenimientoDinamico
    {
        /// <summary>
        /// This shares its name with IGenerales.ObtenerListaCatalogo, but it sits in a separate
        /// contract, so the two do not collide. Here it takes a table id.
        /// </summary>
        [OperationContract]
        string ObtenerListaCatalogo(int id_tabla);

        [OperationContract]
        string ObtenerDatosColumna(int id_tabla);

        [OperationContract]
        string ObtenerInfoTabla(int id_tabla);

        [OperationContract]
        string ObtenerCatalogo(int id_catalogo);

        [OperationContract]
        int InsertarRegistro(int id_tabla, string str_valores);

        [OperationContract]
        int ActualizarRegistro(int id_tabla, string str_valores, string str_filtros);
    }
}
