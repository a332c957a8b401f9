/*
 * Translates between numeric icon ids and the image file names used for tree nodes, using three
 * separate tables. These are asset icons (.jpg, ids 0 to 15), grouping icons (.gif, ids 0 to 25)
 * and a general icon list (.gif, ids 0 to 88). GetIcon and GetGroupingIcon turn an id string into
 * a file name, and GetIndex and GetGroupingIndex turn a file path back into the same number, so
 * each pair round-trips for known ids. The id lookups fall back to a fixed name instead of
 * throwing, and the index lookups fall back to 0 but need a non-null path. No lookup keeps any
 * state.
 */
using System;

namespace Renlaza.GALVARA.Web.Console.App_Code
{
    /// <summary>
    /// Relaciona los identificadores de iconos con sus archivos de imagen
    /// </summary>
    public class IconTree
    {

        #region constructor
        /// <summary>
        /// Instances carry no data, and every lookup is static, so calling the methods does not
        /// require an instance.
        /// </summary>
        public IconTree() { }
        #endregion
        #region funciones

        /// <summary>
        /// Devuelve el nombre del icono de activo correspondiente a un id
        /// </summary>
        /// <param name="id">id del icono</param>
        /// <returns>nombre del icono</returns>
        public static string GetIcon(string id)
        {
            // Any id that int.Parse rejects becomes -1, which no case matches, so the default name
            // is returned. This covers null, empty, non-numeric or out-of-Int32-range ids. Leading
            // or trailing spaces are accepted, so " 3" gives 3.
            int iconNumber;
            try
            {
                iconNumber = int.Parse(id);
            }
            catch (Exception) { iconNumber = -1; }

            // The starting value, the default branch and id 0 all give the generic asset icon, so
            // GetIndex maps every fallback result back to 0.
            string icon = "activos_fijos.jpg";

            // Each id here must equal the index GetIndex returns for the same file name. For
            // example, "2" gives camara.jpg, and GetIndex("camara.jpg") gives 2.
            switch (iconNumber)
            {
                case 0:
                    icon = "activos_fijos.jpg";
                    break;
                case 1:
                    icon = "portatil.jpg";
                    break;
                case 2:
                    icon = "camara.jpg";
                    break;
                case 3:
                    // The two car entries are distinct files, carro1.jpg at id 3 and carro2.jpg at
                    // id 4, and GetIndex keeps them apart.
                    icon = "carro1.jpg";
                    break;
                case 4:
                    icon = "carro2.jpg";
                    break;
                case 5:
                    icon = "fax.jpg";
                    break;
                case 6:
                    icon = "palm.jpg";
                    break;
                case 7:
                    icon = "scanner.jpg";
                    break;
                case 8:
                    icon = "tabla.jpg";
                    break;
                case 9:
                    icon = "calculadora.jpg";
                    break;
                case 10:
                    icon = "computador.jpg";
                    break;
                case 11:
                    icon = "bandeja.jpg";
                    break;
                case 12:
                    icon = "produccion.jpg";
                    break;
                case 13:
                    icon = "software.jpg";
                    break;
                case 14:
                    icon = "telefonos.jpg";
                    break;
                // 15 is the highest asset id, so "16" and above reach the default branch.
                case 15:
                    icon = "impresora.jpg";
                    break;
                // Also reached for the -1 produced by a failed parse.
                default:
                    icon = "activos_fijos.jpg";
                    break;
            }

            return icon;
        }

        /// <summary>
        /// Devuelve el índice del icono de un nodo.
        /// </summary>
        /// <param name="fileName">ruta del archivo del icono</param>
        /// <returns>índice del icono</returns>
        public static int GetIndex(string fileName)
        {
            // Only the text after the last '/' is compared, so "images/assets/fax.jpg" and
            // "fax.jpg" both give 5. Backslash-separated paths are not split and match only if the
            // whole string is a listed name. A null fileName throws here, since Split is called on
            // it.
            string[] splitIcon = fileName.Split('/');
            // Stays 0 when nothing matches. That is also the index of activos_fijos.jpg, so an
            // unknown name and the default icon give the same result.
            int index = 0;
            // Comparison is exact and case-sensitive, so "Fax.jpg" or "fax.jpg?v=2" fall through
            // to 0. An empty string splits into one empty element, so the array always has at
            // least one entry and the last-element access is in range.
            switch (splitIcon[splitIcon.Length - 1])
            {
                case "activos_fijos.jpg":
                    index = 0;
                    break;
                case "portatil.jpg":
                    index = 1;
                    break;
                case "camara.jpg":
                    index = 2;
                    break;
                case "carro1.jpg":
                    index = 3;
                    break;
                case "carro2.jpg":
                    index = 4;
                    break;
                case "fax.jpg":
                    index = 5;
                    break;
                case "palm.jpg":
                    index = 6;
                    break;
                case "scanner.jpg":
                    index = 7;
                    break;
                case "tabla.jpg":
                    index = 8;
                    break;
                case "calculadora.jpg":
                    index = 9;
                    break;
                case "computador.jpg":
                    index = 10;
                    break;
                case "bandeja.jpg":
                    index = 11;
                    break;
                case "produccion.jpg":
                    index = 12;
                    break;
                case "software.jpg":
                    index = 13;
                    break;
                case "telefonos.jpg":
                    index = 14;
                    break;
                // Mirrors case 15 of GetIcon. Adding an asset icon means adding it to both
                // switches with the same number.
                case "impresora.jpg":
                    index = 15;
                    break;
            }
            return index;
        }

        /// <summary>
        /// Devuelve el nombre del icono de agrupación correspondiente a un id
        /// </summary>
        /// <param name="id">id del icono</param>
        /// <returns>nombre del icono</returns>
        public static string GetGroupingIcon(string id)
        {
            // Same parsing rule as GetIcon: unparsable ids become -1.
            int iconNumber;
            try
            {
                iconNumber = int.Parse(id);
            }
            catch (Exception) { iconNumber = -1; }

            // No default branch follows, so ids outside 0 to 25 keep this initial value, which is
            // also the icon for id 0.
            string icon = "windowsxp.gif";

            // Numbers must match those in GetGroupingIndex. For example, "4" gives ciudad.gif, and
            // GetGroupingIndex("ciudad.gif") gives 4.
            switch (iconNumber)
            {
                case 0:
                    icon = "windowsxp.gif";
                    break;
                case 1:
                    icon = "bullet1.gif";
                    break;
                case 2:
                    icon = "carpetas.gif";
                    break;
                case 3:
                    icon = "centro_costos.gif";
                    break;
                case 4:
                    icon = "ciudad.gif";
                    break;
                case 5:
                    icon = "claves.gif";
                    break;
                case 6:
                    icon = "computadores.gif";
                    break;
                case 7:
                    icon = "datos.gif";
                    break;
                case 8:
                    icon = "departamento.gif";
                    break;
                case 9:
                    icon = "edificio.gif";
                    break;
                case 10:
                    icon = "empresa.gif";
                    break;
                case 11:
                    icon = "estadisticas.gif";
                    break;
                case 12:
                    // The .gif names are separate from the .jpg asset names: impresora.gif is
                    // grouping id 12, while impresora.jpg is asset id 15, so each file needs its
                    // own index method.
                    icon = "impresora.gif";
                    break;
                case 13:
                    icon = "info_usuario.gif";
                    break;
                case 14:
                    icon = "ips.gif";
                    break;
                case 15:
                    icon = "pais.gif";
                    break;
                case 16:
                    icon = "piso.gif";
                    break;
                case 17:
                    icon = "portatiles.gif";
                    break;
                case 18:
                    icon = "redes.gif";
                    break;
                case 19:
                    icon = "reparaciones.gif";
                    break;
                case 20:
                    icon = "reportes.gif";
                    break;
                case 21:
                    icon = "sede.gif";
                    break;
                case 22:
                    icon = "software.gif";
                    break;
                case 23:
                    icon = "usuarios.gif";
                    break;
                case 24:
                    icon = "windows.gif";
                    break;
                case 25:
                    // 25 is the highest grouping id; "26" returns the initial windowsxp.gif.
                    icon = "archivos.gif";
                    break;
            }

            return icon;
        }

        /// <summary>
        /// Devuelve el índice del icono de agrupación de un nodo.
        /// </summary>
        /// <param name="fileName">ruta del archivo del icono</param>
        /// <returns>índice del icono</returns>
        public static int GetGroupingIndex(string fileName)
        {
            // Uses the same last-segment, case-sensitive matching as GetIndex. Only .gif grouping
            // names match, so an asset path such as "x/fax.jpg" gives 0.
            string[] splitIcon = fileName.Split('/');
            // 0 for no match is the same as the index of windowsxp.gif.
            int index = 0;
            switch (splitIcon[splitIcon.Length - 1])
            {
                case "windowsxp.gif":
                    index = 0;
                    break;
                case "bullet1.gif":
                    index = 1;
                    break;
                case "carpetas.gif":
                    index = 2;
                    break;
                case "centro_costos.gif":
                    index = 3;
                    break;
                case "ciudad.gif":
                    index = 4;
                    break;
                case "claves.gif":
                    index = 5;
                    break;
                case "computadores.gif":
                    index = 6;
                    break;
                case "datos.gif":
                    index = 7;
                    break;
                case "departamento.gif":
                    index = 8;
                    break;
                case "edificio.gif":
                    index = 9;
                    break;
                case "empresa.gif":
                    index = 10;
                    break;
                case "estadisticas.gif":
                    index = 11;
                    break;
                case "impresora.gif":
                    index = 12;
                    break;
                case "info_usuario.gif":
                    index = 13;
                    break;
                case "ips.gif":
                    index = 14;
                    break;
                case "pais.gif":
                    index = 15;
                    break;
                case "piso.gif":
                    index = 16;
                    break;
                case "portatiles.gif":
                    index = 17;
                    break;
                case "redes.gif":
                    index = 18;
                    break;
                case "reparaciones.gif":
                    index = 19;
                    break;
                case "reportes.gif":
                    index = 20;
                    break;
                case "sede.gif":
                    index = 21;
                    break;
                case "software.gif":
                    index = 22;
                    break;
                case "usuarios.gif":
                    index = 23;
                    break;
                case "windows.gif":
                    index = 24;
                    break;
                // Mirrors case 25 of GetGroupingIcon; both switches must change together.
                case "archivos.gif":
                    index = 25;
                    break;
            }
            return index;
        }

        /// <summary>
        /// Devuelve el nombre del icono general correspondiente a un id
        /// </summary>
        /// <param name="id">id del icono</param>
        /// <returns>nombre del icono</returns>
        public static string getIcon(string id)
        {
            // Differs from GetIcon only in the case of its first letter, which C# treats as a
            // separate method. This one reads its own larger .gif table, and parsing failures
            // again give -1.
            int iconNumber;
            try
            {
                iconNumber = int.Parse(id);
            }
            catch (Exception) { iconNumber = -1; }

            // Returned for -1 and for any id outside 0 to 88. Unlike the other tables, this
            // fallback name is not one of the listed cases.
            string icon = "default.gif";

            // Many names here also appear in the grouping table under different numbers. For
            // example, archivos.gif is 6 here but 25 there, and windowsxp.gif is 85 here but 0
            // there. A number from one table therefore picks a different icon in the other, and
            // GetGroupingIndex on one of these names returns the grouping number.
            switch (iconNumber)
            {
                case 0:
                    icon = "access.gif";
                    break;
                case 1:
                    icon = "agenda.gif";
                    break;
                case 2:
                    icon = "ambulancia.gif";
                    break;
                case 3:
                    icon = "ancla.gif";
                    break;
                case 4:
                    icon = "aplicaciones.gif";
                    break;
                case 5:
                    icon = "aplicaciones1.gif";
                    break;
                case 6:
                    icon = "archivos.gif";
                    break;
                case 7:
                    icon = "archivos1.gif";
                    break;
                case 8:
                    icon = "ayuda.gif";
                    break;
                case 9:
                    icon = "bafle.gif";
                    break;
                case 10:
                    icon = "barita.gif";
                    break;
                case 11:
                    icon = "chulo.gif";
                    break;
                case 12:
                    // bullet1.gif is 12 here and 1 in the grouping table.
                    icon = "bullet1.gif";
                    break;
                case 13:
                    icon = "camara1.gif";
                    break;
                case 14:
                    icon = "camara2.gif";
                    break;
                case 15:
                    icon = "carpeta.gif";
                    break;
                case 16:
                    // carpetas.gif is 16 here and 2 in the grouping table; carpeta.gif at 15 is a
                    // different file.
                    icon = "carpetas.gif";
                    break;
                case 17:
                    icon = "carro.gif";
                    break;
                case 18:
                    icon = "celular.gif";
                    break;
                case 19:
                    // Spelled centros_costos.gif here, while the grouping table uses
                    // centro_costos.gif, so the two strings name different files.
                    icon = "centros_costos.gif";
                    break;
                case 20:
                    icon = "cine.gif";
                    break;
                case 21:
                    icon = "ciudad.gif";
                    break;
                case 22:
                    icon = "claves.gif";
                    break;
                case 23:
                    icon = "computadores.gif";
                    break;
                case 24:
                    icon = "datos.gif";
                    break;
                case 25:
                    icon = "departamento.gif";
                    break;
                case 26:
                    icon = "disco_duro.gif";
                    break;
                case 27:
                    icon = "diskette.gif";
                    break;
                case 28:
                    icon = "edificio.gif";
                    break;
                case 29:
                    icon = "empresa.gif";
                    break;
                case 30:
                    icon = "estadisticas.gif";
                    break;
                case 31:
                    icon = "excel.gif";
                    break;
                case 32:
                    icon = "extintor.gif";
                    break;
                case 33:
                    icon = "fax.gif";
                    break;
                case 34:
                    icon = "flecha.gif";
                    break;
                case 35:
                    icon = "graficas.gif";
                    break;
                case 36:
                    icon = "imagenes.gif";
                    break;
                case 37:
                    icon = "iman.gif";
                    break;
                case 38:
                    // impresora.gif is 38 here and 12 in the grouping table, and
                    // impresora_laser.gif at 39 is separate.
                    icon = "impresora.gif";
                    break;
                case 39:
                    icon = "impresora_laser.gif";
                    break;
                case 40:
                    icon = "info_usuario.gif";
                    break;
                case 41:
                    icon = "explorer.gif";
                    break;
                case 42:
                    icon = "ips.gif";
                    break;
                case 43:
                    icon = "link.gif";
                    break;
                case 44:
                    icon = "linux.gif";
                    break;
                case 45:
                    icon = "lista.gif";
                    break;
                case 46:
                    icon = "lupa.gif";
                    break;
                case 47:
                    icon = "mano.gif";
                    break;
                case 48:
                    icon = "memoria.gif";
                    break;
                case 49:
                    icon = "microfono.gif";
                    break;
                case 50:
                    icon = "mouse.gif";
                    break;
                case 51:
                    icon = "msn.gif";
                    break;
                case 52:
                    icon = "mundo.gif";
                    break;
                case 53:
                    icon = "cinta.gif";
                    break;
                case 54:
                    icon = "netscape.gif";
                    break;
                case 55:
                    icon = "outlook.gif";
                    break;
                case 56:
                    icon = "outlook1.gif";
                    break;
                case 57:
                    icon = "pais.gif";
                    break;
                case 58:
                    icon = "palm.gif";
                    break;
                case 59:
                    icon = "papelera.gif";
                    break;
                case 60:
                    icon = "pdf.gif";
                    break;
                case 61:
                    icon = "pelicula.gif";
                    break;
                case 62:
                    icon = "piso.gif";
                    break;
                case 63:
                    icon = "portatiles.gif";
                    break;
                case 64:
                    icon = "quicktime.gif";
                    break;
                case 65:
                    icon = "realplayer.gif";
                    break;
                case 66:
                    icon = "redes.gif";
                    break;
                case 67:
                    icon = "reloj.gif";
                    break;
                case 68:
                    icon = "reparaciones.gif";
                    break;
                case 69:
                    icon = "reportes.gif";
                    break;
                case 70:
                    icon = "router.gif";
                    break;
                case 71:
                    icon = "scanner.gif";
                    break;
                case 72:
                    icon = "scanner1.gif";
                    break;
                case 73:
                    icon = "sede.gif";
                    break;
                case 74:
                    icon = "software.gif";
                    break;
                case 75:
                    icon = "software1.gif";
                    break;
                case 76:
                    icon = "software2.gif";
                    break;
                case 77:
                    icon = "teclado.gif";
                    break;
                case 78:
                    icon = "telefono.gif";
                    break;
                case 79:
                    icon = "texto.gif";
                    break;
                case 80:
                    icon = "usuario1.gif";
                    break;
                case 81:
                    icon = "usuarios.gif";
                    break;
                case 82:
                    icon = "videobeam.gif";
                    break;
                case 83:
                    icon = "webcam.gif";
                    break;
                case 84:
                    icon = "windows.gif";
                    break;
                case 85:
                    // windowsxp.gif is 85 here, while it is id 0 and the fallback in
                    // GetGroupingIcon.
                    icon = "windowsxp.gif";
                    break;
                case 86:
                    icon = "word.gif";
                    break;
                case 87:
                    icon = "zip.gif";
                    break;
                case 88:
                    // 88 is the highest id, so "89" returns default.gif.
                    icon = "proyectovisto.gif";
                    break;
            }

            // Only a bare file name is returned, with no folder part.
            return icon;
        }
        #endregion
    }
}
