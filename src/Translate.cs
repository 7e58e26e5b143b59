/*
 * Translates fixed interface texts from Dutch into seven other languages, using the Dutch text
 * itself as the lookup key. The first Translate instance builds one static list of entries, each
 * holding a text in all eight languages. Every later instance and every call to Get share that
 * list. Get reads the chosen language from the app's stored preferences on each call. It returns
 * the key unchanged for Dutch, otherwise the first matching entry's text in that language, then
 * its English text, then the key. Convert lets data bindings call Get with the converter parameter
 * as the key, and ConvertBack always throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Jalvino;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
/// <summary>
/// Offers two ways in: the static Get for code and the IValueConverter members for bindings. Get
/// reads the static table, so some instance must have been constructed before code calls Get
/// directly. Without one, the scan inside Get throws, the catch there returns the key, and every
/// language then shows the Dutch text.
/// </summary>
public class Translate:IValueConverter {

    /// <summary>
    /// Shared by all instances and by the static Get. It is null until the first constructor runs,
    /// then holds the list returned by CreateDict. Nothing in the class adds to or removes from it
    /// later, so the order CreateDict gives it decides which entry wins when two entries share a
    /// Dutch text.
    /// </summary>
    static List<Tstring> Tstrings;




    /// <summary>
    /// Builds the table only while the static field is still null. However many converter instances
    /// are created, the list is built once, and each later construction only checks the field. The
    /// table is built on first construction, not on first use of Get, which is why Get relies on an
    /// instance existing.
    /// </summary>
    public Translate()
    {
        if (Tstrings == null) { Tstrings = CreateDict();}

    }
    /// <summary>
    /// Ignores the bound value: the text shown comes only from the converter parameter, which must
    /// be the exact Dutch key. A null parameter throws at ToString before Get is reached, because
    /// that call sits outside Get's try block. The result is always a string, even though the
    /// signature says object.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // A non-string parameter is matched by its string form. For example, a number 6 becomes
        // the key "6", which no entry has, so the English lookup also misses and "6" is returned
        // as it is.
        return Translate.Get(parameter.ToString());
    }

    /// <summary>
    /// Translation only runs one way. A binding that pushes a control's value back to its source
    /// gets NotSupportedException, so only bindings that never write back can use this converter.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }
    /// <summary>
    /// Resolves a Dutch key in up to three steps: the current language's own field, then the
    /// English field, then the key itself. Matching is an ordinal, case-sensitive string comparison
    /// with no trimming, so "Taal" matches but "taal" or "Taal " do not. The language preference is
    /// reread on every call, so a change takes effect on the next lookup without rebuilding the
    /// table. Example: with language "polski", Get("Ja") finds the Ja entry and returns "Tak".
    /// </summary>
    public static string Get(string Input)
    {
        // Any exception inside, such as the static table still being null because no instance
        // exists yet, ends in the catch below. That catch returns the key, so the caller still has
        // a string to show.
        try
        {
            // Reads the stored "Language" preference, using "English" when none was ever saved.
            // "English" has no case in the switch, so it goes straight to the English lookup after
            // the switch. Any unrecognised value does the same.
            string myLang = Preferences.Get("Language", "English");


            // Case labels are compared exactly, including upper and lower case and accents, so the
            // stored value must be spelled as here: "Nederlands", "Deutsch", "español",
            // "français", "italiano", "polski" or "Türkçe". A value such as "Espanol" or "Polski"
            // matches no case, and the user gets English text.
            switch (myLang)
             {
            // Dutch needs no lookup because every key already is the Dutch text. The input comes
            // back even when no entry exists for it, so in Dutch an unknown key looks no different
            // from a known one.
            case "Nederlands":
                    return Input;
                case "Deutsch":
                    // Collects every entry whose Dutch text equals the key and then uses only the
                    // first, in list order. Example: with language "Deutsch", Get("Taal") collects
                    // the Taal entry and returns "Sprache"; Get("Verwijderen") returns
                    // "entfernen", spelled exactly as stored.
                    var des = Tstrings.Where<Tstring>(item => item.Nederlands == Input).ToList<Tstring>();
                    // Returns only when at least one entry matched and that entry's German field
                    // is not null. A match with a null German text does not return here, so that
                    // user sees the English text from the fallback rather than Dutch.
                    if (des != null && des.Count > 0 && des[0].Deutsch != null)
                    {
                        return des[0].Deutsch;
                    }
                    // The break is reached both when no entry matched and when the first match has
                    // no German text. In either case the English lookup after the switch runs
                    // next.
                    break;
                case "español":
                    // Same steps as the German branch, reading the Spanish field. Example:
                    // Get("Annuleren") returns "Cancelar", and Get("Training") returns
                    // "Entrenamiento".
                    var esps = Tstrings.Where<Tstring>(item => item.Nederlands == Input).ToList<Tstring>();
                    if (esps != null && esps.Count > 0 && esps[0].español != null)
                    {
                        return esps[0].español;
                    }
                    break;
                case "français":
                    // Same steps for the French field. Example: Get("Sluiten") returns "Fermer". A
                    // key with no entry, such as "Hallo", breaks out, finds nothing in the English
                    // lookup either and is returned unchanged.
                    var fras = Tstrings.Where<Tstring>(item => item.Nederlands == Input).ToList<Tstring>();
                    if (fras != null && fras.Count > 0 && fras[0].français != null)
                    {
                        return fras[0].français;
                    }
                    break;
                case "italiano":
                    // Same steps for the Italian field. Example: with language "italiano",
                    // Get("Opslaan") returns "Salva" and Get("Week") returns "Settimana".
                    var itas = Tstrings.Where<Tstring>(item => item.Nederlands == Input).ToList<Tstring>();
                    if (itas != null && itas.Count > 0 && itas[0].italiano != null)
                    {
                        return itas[0].italiano;
                    }
                    break;
                case "polski":
                    // Same steps for the Polish field. Example: Get("Nee") returns "Nie". An entry
                    // whose Polish field repeats the English word, such as "Feedback", returns
                    // that word from the Polish field, not from the fallback.
                    var pols = Tstrings.Where<Tstring>(item => item.Nederlands == Input).ToList<Tstring>();
                    if (pols != null && pols.Count > 0 && pols[0].polski != null)
                    {
                        return pols[0].polski;
                    }
                    break;
                case "Türkçe":
               
                    // Same steps for the Turkish field, with the same two tests in the same order:
                    // a non-empty match list, then a non-null Turkish text. Example: Get("Dag")
                    // returns "Gün".
                    var turs = Tstrings.Where<Tstring>(item => item.Nederlands == Input).ToList<Tstring>();
                    if (turs !=null && turs.Count > 0 && turs[0].Türkçe !=null )
                    {
                        return turs[0].Türkçe;
                    }
                    break;
            }
            // Reached for "English", for any unlisted language value, and for a listed language
            // whose branch found no usable text. It scans the whole list again, so a miss in
            // another language costs two full scans. Example: language "Deutsch" and a first match
            // with a null German field and English "Close" gives "Close".
            var engs = Tstrings.Where<Tstring>(item => item.Nederlands == Input).ToList<Tstring>();
            // The English field gets the same null test as the other languages. A match whose
            // English text is null falls through to the final return of the key.
            if (engs != null && engs.Count > 0 && engs[0].English !=null)
            {
                return engs[0].English;
            }
 
            // Last resort when nothing matched, or when the match has no English text: the Dutch
            // key itself is shown. A missing entry therefore shows Dutch text instead of failing,
            // in every language.
            return Input;
        }
        catch
        {
            // Catches every exception from reading the preference or scanning the list and returns
            // the key, so Get itself never throws. A failure then looks the same as an
            // untranslated key, and nothing records it.
            return Input;
        }



    }

    /// <summary>
    /// Builds the whole table in a fixed order and returns it. It reads no instance state and is
    /// called only from the constructor while the static field is null. Every entry shown sets the
    /// Dutch key and all seven translations. Order matters only where one Dutch text appears in
    /// more than one entry, because Get uses the first match.
    /// </summary>
    private List<Tstring> CreateDict()
    {
        // This local list hides the static field of the same name. The field stays null until the
        // constructor assigns the returned list, so Get finds either no table or a fully built
        // one, never a partly filled list.
        List<Tstring> Tstrings = new List<Tstring>();
        // Each Tstring sets the Dutch key and its seven translations by property name. Get reads
        // one property per language, so a new language would need a property filled in every entry
        // and a new case in Get's switch.
        var toAdd =new Tstring(){ Nederlands = "Trillen in programma", English = "Vibration in program", Deutsch = "Vibration im Programm", español = "Vibración en el programa", français = "Vibrations dans le programme", italiano = "Vibrare nel programma", polski = "Wibracje w programie", Türkçe = "Programda titreşim"};
        // toAdd is reused for every entry, but each assignment creates a new object before it is
        // added. No two list items share an instance, and later assignments do not change entries
        // already added.
        Tstrings.Add(toAdd);
        // The Dutch text is both the key and the Dutch display text. Rewording any Nederlands
        // value here therefore also changes the exact string every caller must pass, and callers
        // still using the old wording get no translation.
        toAdd = new Tstring() { Nederlands = "Taal", English = "Language", Deutsch = "Sprache", español = "Idioma", français = "Langue", italiano = "Lingua", polski = "Język", Türkçe = "Dil"};
        Tstrings.Add(toAdd);
        // A translation may equal the key. Get still takes it from the language field, so German
        // users get "Club" from a match, and Spanish users get "Gimnasio".
        toAdd = new Tstring(){ Nederlands = "Club", English = "Club", Deutsch = "Club", español = "Gimnasio", français = "Club", italiano = "Club", polski = "Klub", Türkçe = "kulübü"};
        Tstrings.Add(toAdd);
        toAdd = new Tstring(){ Nederlands = "Trainer", English = "Trainer", Deutsch = "Trainer", español = "Entrenador", français = "Entraîneur", italiano = "Allenatore", polski = "Trener", Türkçe = "Eğitmen"};
        Tstrings.Add(toAdd);
        toAdd = new Tstring(){ Nederlands = "Scannen", English = "Scan", Deutsch = "Scannen", español = "Escanear", français = "Scanner", italiano = "Scansione", polski = "Skanowanie", Türkçe = "Tarama"};
        Tstrings.Add(toAdd);
         // The German and Spanish fields repeat the Dutch word. A caller cannot tell such a result
         // from a miss that fell back to the key, because both give the same string.
         toAdd = new Tstring(){ Nederlands = "Uploaden", English = "Upload", Deutsch = "Uploaden", español = "Uploaden", français = "Charger", italiano = "Carica", polski = "Przesyłanie", Türkçe = "Yükle"};
        Tstrings.Add(toAdd);
         toAdd = new Tstring(){ Nederlands = "Archief", English = "Archive", Deutsch = "Archiv", español = "Archivo", français = "Archives", italiano = "Archivio", polski = "Archiwum", Türkçe = "Arşiv"};
        Tstrings.Add(toAdd);
         toAdd = new Tstring(){ Nederlands = "Programma", English = "Program", Deutsch = "Programm", español = "Programa de formación", français = "Programme", italiano = "Programma", polski = "Program", Türkçe = "Program"};
        Tstrings.Add(toAdd);
         // Training here and Workout in the next entry are separate keys with the same Spanish,
         // French and Italian texts. Lookup only runs from Dutch to a translation, so a translated
         // text cannot be mapped back to a single key.
         toAdd = new Tstring(){ Nederlands = "Training", English = "Training", Deutsch = "Training", español = "Entrenamiento", français = "Entraînement", italiano = "Allenamento", polski = "Trening", Türkçe = "Eğitimi"};
        Tstrings.Add(toAdd);
         toAdd = new Tstring(){ Nederlands = "Workout", English = "Workout", Deutsch = "Workout", español = "Entrenamiento", français = "Entraînement", italiano = "Allenamento", polski = "Workout", Türkçe = "Egzersiz"};
        Tstrings.Add(toAdd);
 
        // Full sentences are keys too, punctuation included. The caller must pass the whole
        // sentence with its comma and final period exactly as written, or Get returns it unchanged
        // in every language.
        toAdd= new Tstring(){ Nederlands = "Kan geen verbinding maken met de QR-code server, controleer of er internetverbinding is.", English = "Cannot connect to the QR code server, check for internet connection.", Deutsch = "Es kann keine Verbindung zum QR-Code-Server hergestellt werden, prüfen Sie die Internetverbindung.", español = "No se puede conectar con el servidor de códigos QR, por favor compruebe la conexión a Internet.", français = "Impossible de se connecter au serveur de code QR, veuillez vérifier la connexion internet.", italiano = "Impossibile connettersi al server del codice QR, verificare la connessione a Internet", polski = "Nie można połączyć się z serwerem kodów QR, proszę sprawdzić połączenie internetowe", Türkçe= "QR kodu sunucusuna bağlanılamıyor"};
        Tstrings.Add(toAdd);
        // The key contains an accented letter. The ordinal comparison in Get compares UTF-16 code
        // units, so the caller's string must use the same code points as here. A string that looks
        // the same but is built from a base letter plus a combining accent does not match.
        toAdd = new Tstring(){ Nederlands = "Oké", English = "Okay", Deutsch = "Okay", español = "De acuerdo", français = "OK", italiano = "OK", polski = "OK", Türkçe = "TAMAM"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Kan geen QR-code vinden in de foto.", English = "Can't find a QR code in the photo.", Deutsch = "Auf dem Bild ist kein QR-Code zu finden.", español = "No se puede encontrar el código QR en la imagen.", français = "Impossible de trouver un code QR dans l'image.", italiano = "Impossibile trovare il codice QR nell'immagine.", polski = "Nie można znaleźć kodu QR na zdjęciu.", Türkçe = "Resimde bir QR kodu bulamıyorum."};
        Tstrings.Add(toAdd);
        // This key has a capital E and no further words, so it differs from the lower-case "e-mail
        // adres" entry further down. Each caller reaches only the entry whose spelling it passes.
        toAdd = new Tstring(){ Nederlands = "E-mail", English = "E-mail", Deutsch = "E-Mail", español = "Correo electrónico", français = "Email", italiano = "Email", polski = "Email", Türkçe = "E-posta"};
        Tstrings.Add(toAdd);
        toAdd = new Tstring(){ Nederlands = "Uw sportschool vraagt een e-mail adres in te geven. Het e-mail adres wordt enkel gebruik om u te koppelen met de trainers.", English = "Your gym requires you to enter an e-mail address. The e-mail address will only be used to connect you with trainers.", Deutsch = "Ihr Fitnessstudio bittet Sie um die Eingabe einer E-Mail-Adresse. Die E-Mail-Adresse wird nur verwendet, um Sie mit Trainern zu verbinden.", español = "Tu gimnasio te pide que introduzcas una dirección de correo electrónico. La dirección de correo electrónico solo se utilizará para ponerte en contacto con los entrenadores.", français = "Votre salle de sport vous demande d'entrer une adresse e-mail. Cette adresse ne sera utilisée que pour vous mettre en contact avec des entraîneurs.", italiano= "La palestra chiede di inserire un indirizzo e-mail. L'indirizzo e-mail sarà utilizzato solo per mettervi in contatto con gli allenatori", polski = "Twoja siłownia prosi o podanie adresu e-mail. Adres e-mail będzie używany tylko do łączenia Cię z trenerami.", Türkçe= "Spor salonunuz sizden bir e-posta adresi girmenizi istiyor. E-posta adresi yalnızca sizi eğitmenlerle buluşturmak için kullanılacaktır."};
        Tstrings.Add(toAdd);
        toAdd = new Tstring(){ Nederlands = "Aanmelden", English = "Sign up", Deutsch = "Anmeldung", español = "Inscribirse", français = "S'inscrire", italiano = "Iscriviti", polski = "Sign up", Türkçe = "Kaydolun"};
        Tstrings.Add(toAdd);
        // "Annuleren" here and "Annuleer" further down are separate keys with the same
        // translations. Whichever word a caller passes decides which entry is hit, and a changed
        // text in one entry leaves the other's as it is.
        toAdd = new Tstring(){ Nederlands = "Annuleren", English = "Cancel", Deutsch = "Abbrechen", español = "Cancelar", français = "Annuler", italiano = "Annulla", polski = "Anuluj", Türkçe = "İptal"};
        Tstrings.Add(toAdd);
        toAdd = new Tstring(){ Nederlands = "Uw sportschool heeft aangegeven dat het verplicht is een e-mail adres in te geven om de app te kunnen gebruiken.", English = "Your gym has indicated that it is required to enter an e-mail address to use the app.", Deutsch = "Ihr Fitnessstudio hat angegeben, dass die Eingabe einer E-Mail-Adresse für die Nutzung der App obligatorisch ist.", español = "Tu gimnasio ha indicado que es necesario introducir una dirección de correo electrónico para utilizar la app.", français = "Votre club de sport a indiqué qu'il était nécessaire d'entrer une adresse e-mail pour utiliser l'application.", italiano= "La palestra ha indicato che è necessario inserire un indirizzo e-mail per utilizzare l'app", polski = "Twoja siłownia poinformowała o konieczności podania adresu e-mail w celu korzystania z aplikacji.", Türkçe= "Spor salonunuz uygulamayı kullanmak için bir e-posta adresi girmeniz gerektiğini belirtti."};
        Tstrings.Add(toAdd);
        toAdd = new Tstring(){ Nederlands = "Gescande QR incorrect.", English = "Scanned QR is incorrect.", Deutsch = "Falsch gescannter QR-Code.", español = "QR escaneado incorrecto.", français = "Code QR scanné incorrect.", italiano = "Il codice QR scansionato non è corretto.", polski = "Zeskanowany QR nieprawidłowy.", Türkçe = "Taranan QR yanlış."};
        Tstrings.Add(toAdd);
        // The key runs to the final period and includes capitalised words inside the sentence. A
        // caller must keep the exact capitals and spacing for the match to succeed.
        toAdd = new Tstring(){ Nederlands = "De gescande QR-code is een Licentie. Volg de stappen op het Station om een training te ontvangen.", English = "The scanned QR code is a License. Follow the steps on the Station to receive a training.", Deutsch = "Der gescannte QR-Code ist ein Lizenz. Folgen Sie den Schritten auf der Station, um eine training zu erhalten.", español = "El código QR escaneado es una Licencia. Por favor, sigue los pasos de la Estación para recibir un entrenamiento.", français = "Le code QR scanné est une licence. Veuillez suivre les étapes de la station pour recevoir une séance d'entraînement.", italiano = "Il codice QR scansionato è una Licenza. Seguire i passaggi sulla stazione per ricevere un allenamento", polski = "Zeskanowany kod QR to Licencja. Proszę postępować zgodnie z krokami na Stacji, aby otrzymać trening.", Türkçe = "Taranan QR kodu bir Lisans. Bir antrenman almak için lütfen İstasyondaki adımları izleyin."};
        Tstrings.Add(toAdd);
        toAdd = new Tstring(){ Nederlands = "Voor het downloaden van een workout is internet nodig.", English = "Internet is required to download a workout.", Deutsch = "Für das Herunterladen eines Workouts ist Internet erforderlich.", español = "Se requiere Internet para descargar un entrenamiento.", français = "Internet est nécessaire pour télécharger une séance d'entraînement.", italiano = "Per scaricare un allenamento è necessario Internet.", polski = "Do pobrania treningu wymagany jest Internet.", Türkçe = "Antrenman indirmek için internet gereklidir."};
        Tstrings.Add(toAdd);
        toAdd = new Tstring(){ Nederlands = "Licentie alleen geldig in eigen sportschool.", English = "License only valid in own gym.", Deutsch = "Die Lizenz gilt nur im eigenen Fitnessstudio.", español = "La licencia solo es válida en el gimnasio propio.", français = "La licence n'est valable que dans votre propre salle de sport.", italiano = "Licenza valida solo nella propria palestra.", polski = "Licencja ważna tylko we własnej siłowni.", Türkçe = "Lisans yalnızca kendi spor salonunuzda geçerlidir."};
        Tstrings.Add(toAdd);
        // Entries may differ in length between languages: the Turkish text here is one clause
        // while the others have two. Get returns whatever the field holds and does not compare it
        // with the key.
        toAdd= new Tstring(){ Nederlands = "Nog geen huidige training aanwezig, scan een training om te starten.", English = "No current training available yet, scan a training to start.", Deutsch = "Noch keine aktuelle training verfügbar, scannen Sie eine training zum Start.", español = "Todavía no hay ningún entrenamiento disponible, escanea un entrenamiento para empezar.", français = "Aucune séance d'entraînement n'est encore disponible, scannez une séance d'entraînement pour commencer.", italiano = "Non è ancora disponibile un allenamento corrente,  scansionare un allenamento per iniziare", polski = "Nie ma jeszcze dostępnych aktualnych treningów, zeskanuj trening,  aby rozpocząć", Türkçe = "Henüz mevcut bir antrenman yok"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Fout bij openen training.", English = "Error when opening training.", Deutsch = "Fehler beim Öffnen des Trainings.", español = "Error al abrir el entrenamiento.", français = "Erreur lors de l'ouverture de la séance d'entraînement.", italiano = "Errore nell'apertura dell'allenamento.", polski = "Błąd otwarcia treningu.", Türkçe = "Antrenman açılırken hata oluştu."};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Feedback", English = "Feedback", Deutsch = "Rückmeldung", español = "Comentarios", français = "Feedback", italiano = "Feedback", polski = "Feedback", Türkçe = "Geri bildirim"};
        Tstrings.Add(toAdd);
        // The Dutch key spells the name with a lower-case "v", while the translated texts spell it
        // differently. Only the key's exact spelling matters for the lookup; the translations are
        // returned as stored.
        toAdd= new Tstring(){ Nederlands = "Wil je ons feedback geven over jouw ervaring met Jalvino Sport?", English = "Would you like to give us feedback on your experience with JalviNo Sport?", Deutsch = "Möchten Sie uns ein Feedback über Ihre Erfahrungen mit JalviNo Sport geben?", español = "¿Te gustaría darnos tu opinión sobre tu experiencia con JalviNo Sport?", français = "Vous souhaitez nous faire part de votre expérience avec JalviNo Sport ?", italiano = "Desidera fornirci un feedback sulla sua esperienza con JalviNo Sport?", polski = "Czy chcesz przekazać nam informację zwrotną na temat swoich doświadczeń z JalviNo Sport?", Türkçe= "JalviNo Sport ile yaşadığınız deneyim hakkında bize geri bildirimde bulunmak ister misiniz?"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Ja", English = "Yes", Deutsch = "Ja", español = "Sí", français = "Oui", italiano = "Sì", polski = "Tak", Türkçe = "Evet"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Nee", English = "No", Deutsch = "Nein", español = "No", français = "Non", italiano = "No", polski = "Nie", Türkçe = "Hayır"};
        Tstrings.Add(toAdd);
        // The key ends in a space, so a caller passing the phrase without it gets no match. Each
        // translation also ends in a space, so text placed straight after the returned phrase
        // stays separated from it.
        toAdd= new Tstring(){ Nederlands = "Bevestig taal wijziging naar ", English = "Confirm language change to ", Deutsch = "Bestätigen Sie die Sprachänderung in ", español = "Confirmar cambio de idioma a ", français = "Confirmez le changement de langue ", italiano = "Confermare il cambio di lingua a ", polski = "Potwierdź zmianę języka na ", Türkçe = "Dil değişikliğini şu şekilde onaylayın "};
        Tstrings.Add(toAdd);
        toAdd = new Tstring(){ Nederlands = "Selecteer oefening", English = "Select exercise", Deutsch = "Übung auswählen", español = "Seleccionar ejercicio", français = "Sélectionner l'exercice", italiano = "Selezionare l'esercizio", polski = "Wybierz ćwiczenie", Türkçe = "Egzersiz seçin"};
        Tstrings.Add(toAdd);
        // Upper-case keys are matched as written: "Berichten" would not find this entry, so
        // display capitals come from the table and not from converting case.
        toAdd= new Tstring(){ Nederlands = "BERICHTEN", English = "MESSAGES", Deutsch = "MELDUNGEN", español = "MENSAJES", français = "MESSAGES", italiano = "MESSAGGI", polski = "MESSAGES", Türkçe = "MESAJLAR"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Lees Meer", English = "Read More", Deutsch = "Mehr lesen", español = "Leer más", français = "Lire plus", italiano = "Leggi di più", polski = "Czytaj więcej", Türkçe = "Daha Fazla Oku"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Sluiten", English = "Close", Deutsch = "Schließen", español = "Cerrar", français = "Fermer", italiano = "Chiudere", polski = "Zamknij", Türkçe = "Kapat"};
        Tstrings.Add(toAdd);
        // The number 6 is part of this key, so the entry serves only that fixed sentence. Two
        // entries after the answer choices hold the opening and closing pieces of the same
        // question with no number in them.
        toAdd= new Tstring(){ Nederlands = "Hoe tevreden ben jij over jouw 6 weken programma?", English = "How satisfied are you with your 6-week program?", Deutsch = "Wie zufrieden sind Sie mit Ihrem 6-Wochen-Programm?", español = "¿Cómo de satisfecho estás con tu programa de 6 semanas?", français = "Quel est votre degré de satisfaction par rapport à votre programme de 6 semaines ?", italiano = "Quanto sei soddisfatto del tuo programma di 6 settimane?", polski = "Jak bardzo jesteś zadowolony ze swojego 6-tygodniowego programu?", Türkçe = "6 haftalık programınızdan ne kadar memnunsunuz?"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Geen uitdaging", English = "No challenge", Deutsch = "Keine Aufgabe", español = "Ningún reto", français = "Pas de défi", italiano = "Nessuna sfida", polski = "Żadne wyzwanie", Türkçe = "Zorluk yok"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Precies goed", English = "Exactly right", Deutsch = "Genau richtig", español = "Muy bien", français = "Juste ce qu'il faut", italiano = "Giusto", polski = "W sam raz", Türkçe = "Sadece doğru"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Te zwaar voor mij", English = "Too tough for me", Deutsch = "Zu schwer für mich", español = "Demasiado pesado para mí", français = "Trop lourd pour moi", italiano = "Troppo pesante per me", polski = "Za ciężki dla mnie", Türkçe = "Benim için çok ağır"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Welke verbeterpunten heb jij voor ons?", English = "What areas of improvement do you have for us?", Deutsch = "Welche Verbesserungsmöglichkeiten haben Sie für uns?", español = "¿Qué puntos de mejora tiene para nosotros?", français = "Quels sont les points à améliorer ?", italiano = "Quali punti di miglioramento ha per noi?", polski = "Jakie punkty do poprawy masz dla nas?", Türkçe = "Bizim için ne gibi iyileştirme noktalarınız var?"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Verstuur", English = "Submit", Deutsch = "Senden", español = "Enviar", français = "Envoyer", italiano = "Invia", polski = "Wyślij", Türkçe = "Gönder"};
        Tstrings.Add(toAdd);
        // Key and texts end in a space with no question mark, so they form the opening piece of a
        // sentence whose closing piece is the next entry. Example in English: this text, then 8,
        // then the next entry's English text gives "How satisfied are you with your 8-week
        // program?".
        toAdd= new Tstring(){ Nederlands = "Hoe tevreden ben jij over jouw ", English = "How satisfied are you with your ", Deutsch = "Wie zufrieden sind Sie mit Ihrem ", español = "¿Hasta qué punto está satisfecho con su programa de ", français = "Quel est votre degré de satisfaction à l'égard de votre programme de ", italiano = "Quanto è soddisfatto del suo programma di ", polski = "Jak bardzo jesteś zadowolony ze swojego ", Türkçe = "İşinizden ne kadar memnunsunuz?"};
        Tstrings.Add(toAdd);
        // The Dutch key starts with a space, which callers must include for it to match. The
        // returned piece brings its own separator: a space in Dutch, a hyphen in English and
        // German, none in Turkish.
        toAdd= new Tstring(){ Nederlands = " weken programma?", English = "-week program?", Deutsch = "-Wochen-Programm?", español = " programa de semanas?", français = " semaines de programme ?", italiano = " programma settimanale?", polski = " tygodniowym programem?", Türkçe = "haftalık program?"};
        Tstrings.Add(toAdd);
        // Program type names follow, all in capitals. The Dutch key must be passed in capitals
        // too, since "Persoonlijk programma" does not match.
        toAdd= new Tstring(){ Nederlands = "PERSOONLIJK PROGRAMMA", English = "PERSONAL PROGRAM", Deutsch = "PERSÖNLICHES PROGRAMM", español = "PROGRAMA PERSONAL", français = "PROGRAMME PERSONNEL", italiano = "PROGRAMMA PERSONALE", polski = "PROGRAM OSOBISTY", Türkçe = "KIŞISEL PROGRAM"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "KRACHTTRAINING", English = "STRENGTH TRAINING", Deutsch = "KRAFTTRAINING", español = "ENTRENAMIENTO DE FUERZA", français = "MUSCULATION", italiano = "ALLENAMENTO DELLA FORZA", polski = "TRENING SIŁOWY", Türkçe = "KUVVET ANTRENMANI"};
        Tstrings.Add(toAdd);
        // Most fields repeat the key word, and Get returns them from each language's field just as
        // it does any other text.
        toAdd= new Tstring(){ Nederlands = "POWERLIFTING", English = "POWERLIFTING", Deutsch = "POWERLIFTING", español = "ENTRENAMIENTO DE FUERZA", français = "POWERLIFTING", italiano = "POWERLIFTING", polski = "POWERLIFTING", Türkçe = "POWERLIFTING"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "AFVALLEN", English = "WEIGHT LOSS", Deutsch = "GEWICHTSABNAHME", español = "PÉRDIDA DE PESO", français = "PERTE DE POIDS", italiano = "PERDERE PESO", polski = "UTRATA WAGI", Türkçe = "KILO VERMEK"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "FUNCTIONEEL SPIEROPBOUW", English = "FUNCTIONAL MUSCLE GROWTH", Deutsch = "FUNKTIONELLER MUSKELAUFBAU", español = "MUSCULACIÓN FUNCIONAL", français = "MUSCULATION FONCTIONNELLE", italiano = "COSTRUZIONE MUSCOLARE FUNZIONALE", polski = "FUNCTIONAL MUSCLE BUILDING", Türkçe = "FONKSIYONEL KAS GELIŞTIRME"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "SPIEROPBOUW", English = "MUSCLE GROWTH", Deutsch = "MUSKELAUFBAU", español = "MUSCULACIÓN", français = "RENFORCEMENT MUSCULAIRE", italiano = "COSTRUZIONE MUSCOLARE", polski = "MUSCLE BUILDING", Türkçe = "KAS GELIŞTIRME"};
        Tstrings.Add(toAdd);
        // Same pattern: fields that repeat the Dutch key still come from a successful match, so
        // they differ from a fallback only where a language has its own wording.
        toAdd= new Tstring(){ Nederlands = "DUO WORKOUT", English = "DUO WORKOUT", Deutsch = "DUO WORKOUT", español = "ENTRENAMIENTO DÚO", français = "DUO WORKOUT", italiano = "ALLENAMENTO DOPPIO", polski = "DUO WORKOUT", Türkçe = "DUO WORKOUT"};
        Tstrings.Add(toAdd);
        // Short unit-of-time words follow. Each is a separate key, so "Weken" or "week" finds no
        // entry and is returned unchanged.
        toAdd= new Tstring(){ Nederlands = "Week", English = "Week", Deutsch = "Woche", español = "Semana", français = "Semaine", italiano = "Settimana", polski = "Week", Türkçe = "Hafta"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Dag", English = "Day", Deutsch = "Tag", español = "Día", français = "Jour", italiano = "Giorno", polski = "Dzień", Türkçe = "Gün"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Notitie", English = "Note", Deutsch = "Notiz", español = "Nota", français = "Note", italiano = "Nota", polski = "Notatka", Türkçe = "Not"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Opslaan", English = "Save", Deutsch = "Speichern", español = "Guardar", français = "Sauvegarder", italiano = "Salva", polski = "Zapisz", Türkçe = "Kaydet"};
        Tstrings.Add(toAdd);
        // "Afsluiten" and "Sluiten" both give "Close" in English and "Schließen" in German, but
        // differ in Spanish, French, Italian, Polish and Turkish. Which Dutch key a caller passes
        // changes what those users see.
        toAdd = new Tstring(){ Nederlands = "Afsluiten", English = "Close", Deutsch = "Schließen", español = "Salir", français = "Quitter", italiano = "Esci", polski = "Wyjdź", Türkçe = "Çıkış"};
        Tstrings.Add(toAdd);
        toAdd = new Tstring(){ Nederlands = "Aanpassen", English = "Modify", Deutsch = "Anpassen", español = "Personalizar", français = "Personnaliser", italiano = "Personalizza", polski = "Dostosuj", Türkçe = "Özelleştir"};
        Tstrings.Add(toAdd);
        // The key ends with a colon. Any text shown after it is not part of the lookup, so a
        // caller passing the colon-ended phrase on its own matches, but a longer combined string
        // does not.
        toAdd = new Tstring(){ Nederlands = "Jouw JalviNo Sport app is geactiveerd door:", English = "Your JalviNo Sport app has been activated by:", Deutsch = "Ihre JalviNo Sport-App wurde aktiviert durch:", español = "Tu aplicación JalviNo Sport ha sido activada por:", français = "Votre application JalviNo Sport a été activée par :", italiano = "La vostra applicazione JalviNo Sport è stata attivata da:", polski = "Twoja aplikacja JalviNo Sport została aktywowana przez:", Türkçe = "JalviNo Sport uygulamanız şu kişi tarafından etkinleştirildi:"};
        Tstrings.Add(toAdd);
        toAdd = new Tstring(){ Nederlands = "Geldig tot:", English = "Valid up to:", Deutsch = "Gültigkeit bis:", español = "Válido hasta:", français = "Valable jusqu'à :", italiano = "Valido fino a:", polski = "Ważna do:", Türkçe = "Şu tarihe kadar geçerlidir:"};
        Tstrings.Add(toAdd);
        // The four leading spaces belong to the key and to every translation. Passing "Activeren
        // met e-mail" without them hits a separate entry further down, whose English reads
        // "Activate by e-mail" instead of "    Activate with E-mail".
        toAdd = new Tstring(){ Nederlands = "    Activeren met e-mail", English = "    Activate with E-mail", Deutsch = "    Aktivieren per E-Mail", español = "    Activar con correo electrónico", français = "    Activer par Email", italiano = "    Attivare con l'e-mail", polski = "    Activate with Email", Türkçe = "    E-posta ile Etkinleştir"};
        Tstrings.Add(toAdd);
        // Same four leading spaces as the entry before. Callers must include them, and the
        // translations keep them, so the returned text keeps the same indent in every language.
        toAdd= new Tstring(){ Nederlands = "    Activeren via upload", English = "    Activate via upload", Deutsch = "    Aktivieren über Upload", español = "    Activar mediante carga", français = "    Activation par téléchargement", italiano = "    Attivazione tramite upload", polski = "    Activate via upload", Türkçe = "    Yükleme yoluyla etkinleştirin"};
        Tstrings.Add(toAdd);
        // Last of the three indented activation entries. A trimmed key "Activeren met scan"
        // matches nothing in the table and is returned unchanged.
        toAdd= new Tstring(){ Nederlands = "    Activeren met scan", English = "    Activate with scan", Deutsch = "    Aktivieren mit Scan", español = "    Activar con escáner", français = "    Activer par scan", italiano = "    Attivazione con scansione", polski = "    Aktywuj za pomocą skanowania", Türkçe = "    Tarama ile etkinleştirin"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "Geen geldige licentie.", English = "No valid license.", Deutsch = "Keine gültige Lizenz.", español = "No hay licencia válida", français = "Pas de licence valide", italiano = "Nessuna licenza valida", polski = "Brak ważnej licencji", Türkçe = "Geçerli ruhsat yok"};
        Tstrings.Add(toAdd);

        // "Licentie" and "LICENTIE" in the next entry are separate entries because matching is
        // case-sensitive. Each holds its own casing of the translations, so upper-case display
        // text comes from the table.
        toAdd= new Tstring(){ Nederlands = "Licentie", English = "License", Deutsch = "Lizenz", español = "Licencia", français = "Licence", italiano = "Licenza", polski = "Licencja", Türkçe = "Lisans"};
        Tstrings.Add(toAdd);
        toAdd= new Tstring(){ Nederlands = "LICENTIE", English = "LICENSE", Deutsch = "LIZENZ", español = "LICENCIA", français = "LICENCE", italiano = "LICENZA", polski = "LICENCJA", Türkçe = "LİSANS"};
        Tstrings.Add(toAdd);
        // A key with a trailing period differs from one without. Get("Oefening laden") without the
        // period matches nothing and comes back unchanged.
        toAdd= new Tstring(){ Nederlands = "Oefening laden.", English = "Loading Exercise.", Deutsch = "Übung laden.", español = "Cargando ejercicio.", français = "Chargement de l'exercice", italiano = "Esercizio di caricamento", polski = "Ładowanie ćwiczenia.", Türkçe = "Egzersiz yükleniyor."};
        Tstrings.Add(toAdd);
         toAdd = new Tstring() { Nederlands = "Vul hier uw e-mail adres in:", English = "Enter your e-mail address here:", Deutsch = "Geben Sie hier Ihre E-Mail-Adresse ein:", español = "Introduzca aquí su dirección de correo electrónico:", français = "Veuillez saisir votre adresse e-mail ici :", italiano = "Inserire qui il proprio indirizzo e-mail:", polski = "Proszę wpisać tutaj swój adres e-mail:", Türkçe = "Lütfen e-posta adresinizi buraya girin:" };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Het e-mail adres wordt enkel gebruik om u te koppelen met de trainers.", English = "The e-mail address will only be used to connect you with the trainers.", Deutsch = "Die E-Mail-Adresse wird nur verwendet, um Sie mit den Ausbildern in Verbindung zu bringen.", español = "La dirección de correo electrónico sólo se utilizará para vincularte con los formadores.", français = "L'adresse e-mail ne sera utilisée que pour vous mettre en relation avec les formateurs.", italiano = "L'indirizzo e-mail verrà utilizzato solo per collegarvi ai formatori.", polski = "Adres e-mail zostanie wykorzystany tylko do połączenia Państwa z trenerami.", Türkçe = "E-posta adresi sadece sizi eğitmenlere bağlamak için kullanılacaktır." };
        Tstrings.Add(toAdd);
        // "Bevestigen" here and "Bevestig" further down are separate keys. Their Turkish texts
        // differ ("Onaylayın" against "Onayla"), so the Dutch word a caller chooses changes the
        // Turkish result.
        toAdd= new Tstring() { Nederlands = "Bevestigen", English = "Confirm", Deutsch = "Bestätigen", español = "Confirmar", français = "Confirmer", italiano = "Conferma", polski = "Potwierdź", Türkçe = "Onaylayın" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Activatie", English = "Activation", Deutsch = "Aktivierung", español = "Activación", français = "Activation", italiano = "Attivazione", polski = "Aktywacja", Türkçe = "Aktivasyon" };
        Tstrings.Add(toAdd);
        // Keys with a similar meaning stay separate entries. Get never treats two keys as equal
        // unless their strings are identical.
        toAdd= new Tstring() { Nederlands = "Het e-mail adres wordt enkel gebruikt voor de koppeling.", English = "The e-mail address is used only for linking.", Deutsch = "Die E-Mail-Adresse wird nur für die Verlinkung verwendet.", español = "La dirección de correo electrónico sólo se utilizará para la vinculación.", français = "L'adresse électronique ne sera utilisée que pour la mise en relation.", italiano = "L'indirizzo e-mail verrà utilizzato solo per il collegamento.", polski = "Adres e-mail będzie wykorzystywany tylko do łączenia z trenerami.", Türkçe = "E-posta adresi yalnızca bağlantı için kullanılacaktır." };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Het e-mail adres kan niet gekoppeld worden.", English = "The e-mail address cannot be linked.", Deutsch = "Die E-Mail-Adresse kann nicht verknüpft werden.", español = "La dirección de correo electrónico no se puede vincular.", français = "L'adresse e-mail ne peut pas être liée.", italiano = "L'indirizzo e-mail non può essere collegato.", polski = "Adres e-mail nie może zostać powiązany.", Türkçe = "E-posta adresi bağlanamaz." };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Kies uw club:", English = "Choose your club:", Deutsch = "Wählen Sie Ihren Club:", español = "Elige tu club:", français = "Choisissez votre club :", italiano = "Scegli il tuo club:", polski = "Wybierz swój klub:", Türkçe = "Kulübünüzü seçin:" };
        Tstrings.Add(toAdd);
        // Shorter form of "Annuleren" from earlier, with the same translations in every language.
        // Each key is looked up on its own.
        toAdd = new Tstring() { Nederlands = "Annuleer", English = "Cancel", Deutsch = "Abbrechen", español = "Cancelar", français = "Annuler", italiano = "Annulla", polski = "Anuluj", Türkçe = "İptal" };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Bevestig", English = "Confirm", Deutsch = "Bestätigen", español = "Confirmar", français = "Confirmer", italiano = "Conferma", polski = "Potwierdź", Türkçe = "Onayla" };
        Tstrings.Add(toAdd);
        // Sentence keys keep their final period as part of the key, and the translations keep
        // theirs.
        toAdd = new Tstring() { Nederlands = "Voer de activatiecode handmatig in.", English = "Enter the activation code manually.", Deutsch = "Geben Sie den Aktivierungscode manuell ein.", español = "Introduzca el código de activación manualmente.", français = "Entrez le code d'activation manuellement.", italiano = "Inserire manualmente il codice di attivazione.", polski = "Wprowadź ręcznie kod aktywacyjny.", Türkçe = "Aktivasyon kodunu manuel olarak girin." };
        Tstrings.Add(toAdd);
        // The key ends in a space with no period, like the other opening pieces. The caller must
        // pass it with the trailing space, and each translation ends in a space too, so a value
        // placed after it stays separated.
        toAdd = new Tstring() { Nederlands = "Licentie is geldig tot ", English = "License is valid until ", Deutsch = "Die Lizenz ist gültig bis ", español = "La licencia es válida hasta ", français = "La licence est valable jusqu'à ", italiano = "La licenza è valida fino a ", polski = "Licencja jest ważna do ", Türkçe = "Lisans şu tarihe kadar geçerlidir " };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Activatiecode Verlopen.", English = "Activation Code Expired.", Deutsch = "Aktivierungscode Abgelaufen.", español = "Código de activación caducado.", français = "Code d'activation expiré.", italiano = "Codice di attivazione scaduto.", polski = "Kod aktywacyjny Expired.", Türkçe = "Aktivasyon kodunun süresi doldu." };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Kan activatiecode niet valideren.", English = "Unable to validate activation code.", Deutsch = "Aktivierungscode kann nicht validiert werden.", español = "No se puede validar el código de activación.", français = "Impossible de valider le code d'activation.", italiano = "Impossibile convalidare il codice di attivazione.", polski = "Nie można zatwierdzić kodu aktywacyjnego.", Türkçe = "Aktivasyon kodu doğrulanamıyor." };
        Tstrings.Add(toAdd);
        // The one-word key "Activeren" maps to whole sentences in the other languages. A Dutch
        // user sees only the key, since the Dutch case returns it unchanged, while others see the
        // longer text from their field.
        toAdd= new Tstring() { Nederlands = "Activeren", English = "Activate your JalviNo Sports app", Deutsch = "Aktivieren Sie Ihre JalviNo Sport-App", español = "Activa tu aplicación JalviNo Sport", français = "Activez votre application JalviNo Sport", italiano = "Attiva l'app JalviNo Sport.", polski = "Aktywuj swoją aplikację JalviNo Sport", Türkçe = "JalviNo Sport uygulamanızı etkinleştirin" };
        Tstrings.Add(toAdd);
        // The key contains a backtick rather than an apostrophe in "programma`s". A caller passing
        // the same sentence with ' or ’ finds no entry and gets the Dutch text back in every
        // language.
        toAdd= new Tstring() { Nederlands = "Welkom bij JalviNo Sport, de app voor jouw dynamische trainingen en programma`s. Activeer eerst jouw app om toegang te krijgen tot alle functies.", English = "Welcome to JalviNo Sport, the app for your dynamic workouts and programs. Please activate your app first to access all features.", Deutsch = "Willkommen bei JalviNo Sport, der App für Ihre dynamischen Workouts und Programme. Bitte aktivieren Sie Ihre App zuerst, um alle Funktionen nutzen zu können.", español = "Bienvenido a JalviNo Sport, la app para tus entrenamientos y programas dinámicos. Por favor, activa primero tu app para acceder a todas las funciones.", français = "Bienvenue sur JalviNo Sport, l'application pour vos entraînements et programmes dynamiques. Veuillez d'abord activer votre application pour accéder à toutes les fonctionnalités.", italiano = "Benvenuti in JalviNo Sport, l'app per i vostri allenamenti e programmi dinamici. Per accedere a tutte le funzioni, attivare l'app.", polski = "Witamy w JalviNo Sport, aplikacji do Twoich dynamicznych treningów i programów. Proszę najpierw aktywować swoją aplikację, aby uzyskać dostęp do wszystkich funkcji.", Türkçe= "Dinamik antrenmanlarınız ve programlarınız için JalviNo Sport uygulamasına hoş geldiniz. Tüm özelliklere erişmek için lütfen önce uygulamanızı etkinleştirin."};
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "SCAN TRAINING", English = "SCAN TRAINING", Deutsch = "SCAN-ÜBUNG", español = "ESCANEAR ENTRENAMIENTO", français = "SCANNER L'ENTRAÎNEMENT", italiano = "SCANSIONE DELL'ALLENAMENTO", polski = "SKANUJ TRENING", Türkçe = "TARAMA ANTRENMANI" };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "SCAN DE QR CODE\u0085VOOR EEN TRAINING", English = "SCAN THE QR CODE\u0085FOR A TRAINING", Deutsch = "SCANNEN SIE DEN QR-CODE\u0085FÜR EINE SCHULUNG", español = "ESCANEAR EL CÓDIGO QR PARA UN ENTRENAMIENTO", français = "SCANNEZ LE CODE QR POUR UN ENTRAÎNEMENT", italiano = "SCANSIONA IL CODICE QR PER UN ALLENAMENTO.", polski = "ZESKANUJ KOD QR, ABY OTRZYMAĆ TRENING", Türkçe = "EĞITIM IÇIN QR KODUNU TARAYIN" };
        Tstrings.Add(toAdd);
        // The key "VIDEO`S" also uses a backtick and must be passed exactly so. Its translations
        // do not all keep the key's capitals, and Get returns them as stored.
        toAdd = new Tstring() { Nederlands = "VIDEO`S", English = "VIDEOS", Deutsch = "VIDEOS", español = "VIDEO entrenamiento", français = "Entraînement VIDÉO", italiano = "Allenamento VIDEO", polski = "trening VIDEO", Türkçe = "VİDEO eğitimi" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Video", English = "Video", Deutsch = "Video", español = "Video", français = "Vidéo", italiano = "Video", polski = "Video", Türkçe = "Video" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Openen video mislukt.", English = "Opening video failed.", Deutsch = "Video öffnen ist fehlgeschlagen.", español = "Fallo al abrir el vídeo", français = "L'ouverture de la vidéo a échoué.", italiano = "Apertura del video non riuscita.", polski = "Opening video failed.", Türkçe = "Video açma başarısız oldu." };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Voor de gekozen oefening is geen video beschikbaar.", English = "No video is available for the chosen exercise.", Deutsch = "Für die gewählte Übung ist kein Video verfügbar.", español = "No hay vídeo disponible para el ejercicio seleccionado.", français = "Aucune vidéo n'est disponible pour l'exercice sélectionné.", italiano = "Non è disponibile alcun video per l'esercizio selezionato.", polski = "Dla wybranego ćwiczenia nie jest dostępne wideo.", Türkçe = "Seçilen egzersiz için video mevcut değil." };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Voor het bekijken van een video is internet nodig.", English = "Internet is required to view a video.", Deutsch = "Zum Abspielen eines Videos ist das Internet erforderlich.", español = "Se necesita Internet para ver el vídeo.", français = "Internet est nécessaire pour visionner la vidéo.", italiano = "Per visualizzare il video è necessario Internet.", polski = "Do obejrzenia wideo wymagany jest Internet.", Türkçe = "Videoyu görüntülemek için internet gereklidir." };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Laat een instructeur de vooruitgang in jouw programma controleren.", English = "Have an instructor check the progress in your program.", Deutsch = "Lassen Sie die Fortschritte in Ihrem Programm von einem Ausbilder überprüfen.", español = "Haz que un instructor compruebe el progreso de tu programa.", français = "Demandez à un instructeur de vérifier la progression de votre programme.", italiano = "Chiedere a un istruttore di controllare l'avanzamento del programma.", polski = "Zleć instruktorowi sprawdzenie postępów w programie.", Türkçe = "Programınızın ilerleyişini bir eğitmene kontrol ettirin." };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Afspelen video mislukt.", English = "Video playback failed.", Deutsch = "Die Videowiedergabe ist fehlgeschlagen.", español = "Falló la reproducción del vídeo.", français = "La lecture de la vidéo a échoué.", italiano = "Riproduzione video non riuscita.", polski = "Odtwarzanie wideo nie powiodło się.", Türkçe = "Video oynatma başarısız oldu." };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Kan geen verbinding met de server maken.", English = "Cannot connect to the server.", Deutsch = "Verbindung zum Server kann nicht hergestellt werden.", español = "No se puede conectar con el servidor.", français = "Impossible de se connecter au serveur.", italiano = "Impossibile connettersi al server.", polski = "Nie można połączyć się z serwerem.", Türkçe = "Sunucuya bağlanılamıyor." };
        Tstrings.Add(toAdd);
        // This key uses a straight apostrophe in "video's", unlike the backtick in "VIDEO`S"
        // above. Each key must be passed with its own character.
        toAdd= new Tstring() { Nederlands = "Let op video's verbruiken data, wanneer mogelijk gebruik WiFi.", English = "Note videos consume data, when possible use WiFi.", Deutsch = "Hinweis: Videos verbrauchen Daten, verwenden Sie wenn möglich WiFi.", español = "Tenga en cuenta que los vídeos consumen datos, cuando sea posible utilice WiFi.", français = "Veuillez noter que les vidéos consomment des données, utilisez si possible le WiFi.", italiano = "Si prega di notare che i video consumano dati, quando possibile utilizzare il WiFi.", polski = "Uwaga filmy zużywają dane, w miarę możliwości używaj WiFi.", Türkçe = "Lütfen videoların veri tükettiğini unutmayın" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Introductie video", English = "Introduction video", Deutsch = "Einführungsvideo", español = "Vídeo de introducción", français = "Vidéo d'introduction", italiano = "Video introduttivo", polski = "Filmik wprowadzający", Türkçe = "Giriş videosu" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "OUDE TRAININGEN", English = "OLD WORKOUTS", Deutsch = "OLD WORKOUTS", español = "EJERCICIOS ANTIGUOS", français = "ANCIENS EXERCICES", italiano = "VECCHI ALLENAMENTI", polski = "OLD WORKOUTS", Türkçe = "ESKİ ANTRENMANLAR" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Openen mislukt.", English = "Opening failed.", Deutsch = "Eröffnung fehlgeschlagen.", español = "Falló la apertura", français = "L'ouverture a échoué.", italiano = "Apertura fallita.", polski = "Otwieranie nie powiodło się.", Türkçe = "Açılış başarısız oldu." };
        Tstrings.Add(toAdd);
        // Opening piece of a two-part question, with the closing piece in the next entry. The key
        // ends in a space that must be part of the string passed, and most translations also end
        // in a space.
        toAdd= new Tstring() { Nederlands = "Weet je zeker dat je ", English = "Are you sure you want to remove ", Deutsch = "Sind Sie sicher, dass Sie ", español = "¿Está seguro de que desea ", français = "Etes-vous sûr de vouloir ", italiano = "Sei sicuro di voler ", polski = "Are you sure you want to ", Türkçe = "Açmak istediğine emin misin?" };
        Tstrings.Add(toAdd);
        // Closing piece: the Dutch key starts with a space and must be passed with it. Each
        // language's text is returned on its own, so the two pieces are looked up with two calls.
        toAdd= new Tstring() { Nederlands = " wilt verwijderen?", English = " ?", Deutsch = " entfernen möchten?", español = "¿Desea borrar?", français = " vouloir effacer ?", italiano = "Vuoi cancellare?", polski = " chcesz usunąć?", Türkçe = " silmek ister misiniz?" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Verwijderen", English = "Remove", Deutsch = "entfernen", español = "Borrar", français = "Supprimer", italiano = "Cancellare", polski = "Usuń", Türkçe = "Sil" };
        Tstrings.Add(toAdd);
        // Each entry from Gewicht through Stone has a matching entry further down keyed "Advies "
        // plus the same Dutch word. Its translations put that language's word for advice before
        // this entry's text, so a new unit needs both entries for its advice label to translate.
        toAdd= new Tstring() { Nederlands = "Gewicht", English = "Weight", Deutsch = "Gewicht", español = "Peso", français = "Poids", italiano = "Peso", polski = "Waga", Türkçe = "Ağırlık" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Tijd", English = "Time", Deutsch = "Zeit", español = "Tiempo", français = "Temps", italiano = "Tempo", polski = "Czas", Türkçe = "Zaman" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Afstand", English = "Distance", Deutsch = "Abstand", español = "Distancia", français = "Distance", italiano = "Distanza", polski = "Odległość", Türkçe = "Mesafe" };
        Tstrings.Add(toAdd);
        // "Herhalingen" is matched as one word. The German text here, "Überprüfung", reappears
        // after the advice word in the "Advies Herhalingen" entry.
        toAdd= new Tstring() { Nederlands = "Herhalingen", English = "Reps", Deutsch = "Überprüfung", español = "Repeticiones", français = "Répétitions", italiano = "Ripetizioni", polski = "Powtórzenia", Türkçe = "Tekrarlar" };
        Tstrings.Add(toAdd);
        // Unit names are plain keys with no abbreviation handling: "m" or "km" match nothing and
        // are returned unchanged.
        toAdd= new Tstring() { Nederlands = "Meter", English = "Meter", Deutsch = "Meter", español = "Metro", français = "Mètre", italiano = "Metro", polski = "Miernik", Türkçe = "Metre" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Kilometer", English = "Kilometer", Deutsch = "Kilometer", español = "Kilómetro", français = "Kilomètre", italiano = "Chilometro", polski = "Kilometr", Türkçe = "Kilometre" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Kcal", English = "Kcal", Deutsch = "Kcal", español = "Kcal", français = "Kcal", italiano = "Kcal", polski = "Kcal", Türkçe = "Kcal" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Kilogram", English = "Kilogram", Deutsch = "Kilogramm", español = "Kilogramo", français = "Kilogramme", italiano = "Chilogrammo", polski = "Kilogram", Türkçe = "Kilogram" };
        Tstrings.Add(toAdd);
        // Time units are separate keys in the singular or plural form shown. "Minuut" or "Seconde"
        // has no entry and falls back to itself.
        toAdd= new Tstring() { Nederlands = "Uur", English = "Hour", Deutsch = "Stunde", español = "Hora", français = "Heure", italiano = "Ora", polski = "Godzina", Türkçe = "Saat" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Minuten", English = "Minutes", Deutsch = "Minuten", español = "Minutos", français = "Minutes", italiano = "Minuti", polski = "Minuty", Türkçe = "Dakika" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Seconden", English = "Seconds", Deutsch = "Sekunden", español = "Segundos", français = "Seconde", italiano = "Secondi", polski = "Sekundy", Türkçe = "Saniyeler" };
        Tstrings.Add(toAdd);
        // Imperial units follow. Several Dutch keys are the English word itself, yet Get still
        // returns the English field for English users and each language's own field for the
        // others.
        toAdd= new Tstring() { Nederlands = "Inch", English = "Inch", Deutsch = "Inch", español = "Pulgada", français = "Pouce", italiano = "Pollici", polski = "Inch", Türkçe = "İnç" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Voet", English = "Foot", Deutsch = "Fuß", español = "Pie", français = "Pied", italiano = "Piede", polski = "Foot", Türkçe = "Ayak" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Yard", English = "Yard", Deutsch = "Yard", español = "Yarda", français = "Yard", italiano = "Yard", polski = "Yard", Türkçe = "Yard" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Mijl", English = "Mile", Deutsch = "Meile", español = "Milla", français = "Mile", italiano = "Miglio", polski = "Mile", Türkçe = "Mile" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Ounce", English = "Ounce", Deutsch = "Unze", español = "Onza", français = "Once", italiano = "Oncia", polski = "Ounce", Türkçe = "Ons" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Pound", English = "Pound", Deutsch = "Pfund", español = "Libra", français = "livre", italiano = "Pound", polski = "Pound", Türkçe = "Pound" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Stone", English = "Stone", Deutsch = "Stone", español = "Piedra", français = "Pierre", italiano = "Pietra", polski = "Stone", Türkçe = "Taş" };
        Tstrings.Add(toAdd);
        // Not part of the unit list, so no "Advies Sets" entry follows; that key would come back
        // unchanged.
        toAdd= new Tstring() { Nederlands = "Sets", English = "Sets", Deutsch = "Sätze", español = "Sets", français = "Sets", italiano = "Set", polski = "Zestawy", Türkçe = "Setler" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Gebruikt gewicht", English = "Used weight", Deutsch = "Verwendetes Gewicht", español = "Peso utilizado", français = "Poids utilisé", italiano = "Peso utilizzato", polski = "Waga używana", Türkçe = "Kullanılan ağırlık" };
        Tstrings.Add(toAdd);
        // "Adviesgewicht" is written as one word and is a different key from "Advies Gewicht"
        // below, so callers reach one or the other only by their exact spelling.
        toAdd= new Tstring() { Nederlands = "Adviesgewicht", English = "Recommended weight", Deutsch = "Empfohlenes Gewicht", español = "Peso recomendado", français = "Poids recommandé", italiano = "Peso raccomandato", polski = "Zalecana waga", Türkçe = "Önerilen ağırlık" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Gewichtsprogressie", English = "Weight progression", Deutsch = "Gewichtsprogression", español = "Progresión de peso", français = "Progression du poids", italiano = "Progressione del peso", polski = "Progresja wagi", Türkçe = "Ağırlık ilerlemesi" };
        Tstrings.Add(toAdd);
        // Status messages keep their trailing period in the key, while several translations have
        // none. Get returns each field as stored and adds no punctuation.
        toAdd= new Tstring() { Nederlands = "Opslaan mislukt.", English = "Saving failed.", Deutsch = "Speichern fehlgeschlagen.", español = "Guardado fallido", français = "Échec de l'enregistrement", italiano = "Salvataggio non riuscito", polski = "Zapisywanie nie powiodło się", Türkçe = "Kaydetme başarısız oldu" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Bekijken", English = "View", Deutsch = "Siehe", español = "Ver", français = "Affichage", italiano = "Visualizza", polski = "Widok", Türkçe = "Görüntüle" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Er is een nieuw bericht binnen van jouw JalviNo coach.", English = "A new message arrived from your JalviNo coach.", Deutsch = "Eine neue Nachricht von Ihrem JalviNo-Coach ist eingetroffen.", español = "Ha llegado un nuevo mensaje de tu entrenador de JalviNo.", français = "Un nouveau message est arrivé de la part de votre coach JalviNo.", italiano = "È arrivato un nuovo messaggio dal vostro allenatore JalviNo.", polski = "Nadeszła nowa wiadomość od Twojego trenera JalviNo.", Türkçe = "JalviNo koçunuzdan yeni bir mesaj geldi." };
        Tstrings.Add(toAdd);
        // Advice labels are stored whole, word for word. Get does not join "Advies " with a unit
        // at run time, so "Advies Sets" or any other combination missing here is returned
        // unchanged.
        toAdd= new Tstring() { Nederlands = "Advies Gewicht", English = "Advice Weight", Deutsch = "Beratung Gewicht", español = "Consejos Peso", français = "Conseil Poids", italiano = "Consigli Peso", polski = "Porady Waga", Türkçe = "Tavsiye Ağırlık" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Tijd", English = "Advice Time", Deutsch = "Beratung Zeit", español = "Consejos Tiempo", français = "Conseil Temps", italiano = "Consigli Tempo", polski = "Porady Czas", Türkçe = "Tavsiye Zaman" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Afstand", English = "Advice Distance", Deutsch = "Beratung Abstand", español = "Consejos Distancia", français = "Conseil Distance", italiano = "Consigli Distanza", polski = "Porady Odległość", Türkçe = "Tavsiye Mesafe" };
        Tstrings.Add(toAdd);
        // The German text repeats the German field of the "Herhalingen" entry after "Beratung",
        // following the same pattern as the rest of this block.
        toAdd= new Tstring() { Nederlands = "Advies Herhalingen", English = "Advice Reps", Deutsch = "Beratung Überprüfung", español = "Consejos Repeticiones", français = "Conseil Répétitions", italiano = "Consigli Ripetizioni", polski = "Porady Powtórzenia", Türkçe = "Tavsiye Tekrarlar" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Meter", English = "Advice Meter", Deutsch = "Beratung Meter", español = "Consejos Metro", français = "Conseil Mètre", italiano = "Consigli Metro", polski = "Porady Miernik", Türkçe = "Tavsiye Metre" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Kilometer", English = "Advice Kilometer", Deutsch = "Beratung Kilometer", español = "Consejos Kilómetro", français = "Conseil Kilomètre", italiano = "Consigli Chilometro", polski = "Porady Kilometr", Türkçe = "Tavsiye Kilometre" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Kcal", English = "Advice Kcal", Deutsch = "Beratung Kcal", español = "Consejos Kcal", français = "Conseil Kcal", italiano = "Consigli Kcal", polski = "Porady Kcal", Türkçe = "Tavsiye Kcal" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Kilogram", English = "Advice Kilogram", Deutsch = "Beratung Kilogramm", español = "Consejos Kilogramo", français = "Conseil Kilogramme", italiano = "Consigli Chilogrammo", polski = "Porady Kilogram", Türkçe = "Tavsiye Kilogram" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Uur", English = "Advice Hour", Deutsch = "Beratung Stunde", español = "Consejos Hora", français = "Conseil Heure", italiano = "Consigli Ora", polski = "Porady Godzina", Türkçe = "Tavsiye Saat" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Minuten", English = "Advice Minutes", Deutsch = "Beratung Minuten", español = "Consejos Minutos", français = "Conseil Minutes", italiano = "Consigli Minuti", polski = "Porady Minuty", Türkçe = "Tavsiye Dakika" };
        Tstrings.Add(toAdd);
        // The French text uses "Seconde" in the singular, matching the French field of the
        // "Seconden" entry above.
        toAdd= new Tstring() { Nederlands = "Advies Seconden", English = "Advice Seconds", Deutsch = "Beratung Sekunden", español = "Consejos Segundos", français = "Conseil Seconde", italiano = "Consigli Secondi", polski = "Porady Sekundy", Türkçe = "Tavsiye Saniyeler" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Inch", English = "Advice Inch", Deutsch = "Beratung Inch", español = "Consejos Pulgada", français = "Conseil Pouce", italiano = "Consigli Pollici", polski = "Porady Inch", Türkçe = "Tavsiye İnç" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Voet", English = "Advice Foot", Deutsch = "Beratung Fuß", español = "Consejos Pie", français = "Conseil Pied", italiano = "Consigli Piede", polski = "Porady Foot", Türkçe = "Tavsiye Ayak" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Yard", English = "Advice Yard", Deutsch = "Beratung Yard", español = "Consejos Yarda", français = "Conseil Yard", italiano = "Consigli Yard", polski = "Porady Yard", Türkçe = "Tavsiye Yard" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Mijl", English = "Advice Mile", Deutsch = "Beratung Meile", español = "Consejos Milla", français = "Conseil Mile", italiano = "Consigli Miglio", polski = "Porady Mile", Türkçe = "Tavsiye Mile" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Ounce", English = "Advice Ounce", Deutsch = "Beratung Unze", español = "Consejos Onza", français = "Conseil Once", italiano = "Consigli Oncia", polski = "Porady Ounce", Türkçe = "Tavsiye Ons" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Advies Pound", English = "Advice Pound", Deutsch = "Beratung Pfund", español = "Consejos Libra", français = "Conseil livre", italiano = "Consigli Pound", polski = "Porady Pound", Türkçe = "Tavsiye Pound" };
        Tstrings.Add(toAdd);
        // Last of the advice labels, matching the "Stone" unit entry. Each advice entry must keep
        // the key's single space between "Advies" and the unit word.
        toAdd= new Tstring() { Nederlands = "Advies Stone", English = "Advice Stone", Deutsch = "Beratung Stone", español = "Consejos Piedra", français = "Conseil Pierre", italiano = "Consigli Pietra", polski = "Porady Stone", Türkçe = "Tavsiye Taş" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Voeding", English = "Nutrition", Deutsch = "Ernährung", español = "Nutrición", français = "La nutrition", italiano = "Alimentazione", polski = "Odżywianie", Türkçe = "Beslenme" };
        Tstrings.Add(toAdd);
        // A long question key must match to the last character, including the comma and question
        // mark.
        toAdd= new Tstring() { Nederlands = "Er is een update voor uw huidige training beschikbaar, wilt u de training updaten?", English = "An update for your current training is available, would you like to update it?", Deutsch = "Ein Update für Ihr aktuelles Training ist verfügbar, möchten Sie es aktualisieren?", español = "Hay disponible una actualización para su formación actual, ¿desea actualizarla?", français = "Une mise à jour de votre formation actuelle est disponible, souhaitez-vous la mettre à jour ?", italiano = "È disponibile un aggiornamento per la formazione attuale, volete aggiornarlo?", polski = "Dostępna jest aktualizacja bieżącego szkolenia, czy chcesz ją zaktualizować?", Türkçe = "Mevcut eğitiminiz için bir güncelleme mevcut, güncellemek ister misiniz?" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Voer hier de ontvangen code in:", English = "Enter the received code here:", Deutsch = "Geben Sie den erhaltenen Code hier ein:", español = "Introduzca aquí el código recibido:", français = "Inscrivez ici le code reçu :", italiano = "Inserite qui il codice ricevuto:", polski = "Wprowadź otrzymany kod tutaj:", Türkçe = "Alınan kodu buraya girin:" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "De code komt niet overeen.", English = "The code does not match.", Deutsch = "Der Code stimmt nicht überein.", español = "El código no coincide.", français = "Le code ne correspond pas.", italiano = "Il codice non corrisponde.", polski = "Kod nie jest zgodny.", Türkçe = "Kod eşleşmiyor." };
        Tstrings.Add(toAdd);
        // Single-word keys with the same meaning as other entries, such as "Verstuur" earlier, are
        // looked up on their own and may return different words.
        toAdd= new Tstring() { Nederlands = "Verzenden", English = "Send", Deutsch = "Versand", español = "Envío", français = "Expédition", italiano = "Spedizione", polski = "Wysyłka", Türkçe = "Nakliye" };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Profiel verwijderen", English = "Delete profile", Deutsch = "Profil löschen", español = "Borrar perfil", français = "Supprimer le profil", italiano = "Cancellare il profilo", polski = "Usuń profil", Türkçe = "Profil silme" };
        Tstrings.Add(toAdd);
        // The key contains "profile" inside Dutch text. That spelling is part of the key, so a
        // caller must pass it unchanged.
        toAdd = new Tstring() { Nederlands = "Als u uw profile wilt verwijderen klik dan op verwijderen, hierna is het niet meer mogelijk om je gegevens te bekijken of om opgeslagen trainingen op te halen.", English = "If you want to delete your profile click delete, after this it will no longer be possible to view your data or retrieve saved workouts.", Deutsch = "Wenn Sie Ihr Profil löschen möchten, klicken Sie auf Löschen. Danach ist es nicht mehr möglich, Ihre Daten einzusehen oder gespeicherte Trainings abzurufen.", español = "Si quieres borrar tu perfil, haz clic en Borrar. Después ya no podrás ver tus datos ni recuperar los entrenamientos guardados.", français = "Si vous souhaitez supprimer votre profil, cliquez sur supprimer. Après cette opération, il ne sera plus possible de consulter vos données ou de récupérer les entraînements sauvegardés.", italiano = "Se si desidera eliminare il proprio profilo, fare clic su Elimina; in seguito non sarà più possibile visualizzare i propri dati o recuperare gli allenamenti salvati.", polski = "Jeśli chcesz usunąć swój profil, kliknij przycisk Usuń, po czym nie będzie już możliwe przeglądanie danych ani odzyskiwanie zapisanych treningów.", Türkçe = "Profilinizi silmek istiyorsanız sil seçeneğine tıklayın, bundan sonra verilerinizi görüntülemek veya kayıtlı antrenmanları almak artık mümkün olmayacaktır." };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Account", English = "Account", Deutsch = "Konto", español = "Cuenta", français = "Compte", italiano = "Conto", polski = "Konto", Türkçe = "Hesap" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Anoniem sporten", English = "Sport anonymously", Deutsch = "Anonymer Sport", español = "Deporte anónimo", français = "Le sport dans l'anonymat", italiano = "Sport in forma anonima", polski = "Sport anonimowo", Türkçe = "Anonim olarak spor" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Naam", English = "Name", Deutsch = "Name", español = "Nombre", français = "Nom", italiano = "Nome", polski = "Nazwa", Türkçe = "İsim" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Achternaam", English = "Surname", Deutsch = "Nachname", español = "Apellido", français = "Nom de famille", italiano = "Cognome", polski = "Nazwisko", Türkçe = "Soyadı" };
        Tstrings.Add(toAdd);
        // This key is in lower case and differs from the "E-mail" entry earlier. "E-mail adres"
        // with a capital E matches neither and is returned unchanged.
        toAdd = new Tstring() { Nederlands = "e-mail adres", English = "e-mail address", Deutsch = "e-Mail Adresse", español = "Correo electrónico", français = "Adresse électronique", italiano = "Indirizzo e-mail", polski = "Adres e-mail", Türkçe = "E-posta adresi" };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Geslacht", English = "Gender", Deutsch = "Geschlecht", español = "Género", français = "Genre", italiano = "Genere", polski = "Płeć", Türkçe = "Cinsiyet" };
        Tstrings.Add(toAdd);
        // Gender options are plain keys. The translation is returned as text only, and nothing
        // here maps a choice to a stored value.
        toAdd = new Tstring() { Nederlands = "Man", English = "Male", Deutsch = "Mann", español = "Hombre", français = "Homme", italiano = "Uomo", polski = "Człowiek", Türkçe = "Adam" };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Vrouw", English = "Female", Deutsch = "Frau", español = "Mujer", français = "Femme", italiano = "Donna", polski = "Kobieta", Türkçe = "Kadın" };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Anders", English = "Other", Deutsch = "Andere", español = "Otros", français = "Autres", italiano = "Altro", polski = "Inne", Türkçe = "Diğer" };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Geboortedatum", English = "Birthdate", Deutsch = "Geburtsdatum", español = "Fecha de nacimiento", français = "Date de naissance", italiano = "Data di nascita", polski = "Data urodzenia", Türkçe = "Doğum tarihi" };
        Tstrings.Add(toAdd);
        // The key ends with a colon, so a caller must pass the colon too. The "Geactiveerd tot:"
        // entry after it follows the same rule.
        toAdd = new Tstring() { Nederlands = "Geactiveerd door:", English = "Activated by:", Deutsch = "Aktiviert durch:", español = "Activado por:", français = "Activé par :", italiano = "Attivato da:", polski = "Aktywowany przez:", Türkçe = "Aktifleştirildi:" };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Geactiveerd tot:", English = "Activated until:", Deutsch = "Aktiviert bis:", español = "Activado hasta:", français = "Activé jusqu'à :", italiano = "Attivato fino a:", polski = "Aktywowany do:", Türkçe = "Etkinleşene kadar:" };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Activatie verlengen", English = "Extend activation", Deutsch = "Aktivierung verlängern", español = "Ampliar la activación", français = "Prolonger l'activation", italiano = "Estendere l'attivazione", polski = "Rozszerzenie aktywacji", Türkçe = "Etkinleştirmeyi uzatın" };
        Tstrings.Add(toAdd);
        // The English text does not start with the four spaces that the indented activation
        // entries earlier use, because this key has no leading spaces.
        toAdd= new Tstring() { Nederlands = "Scan activatiecode", English = "Scan activation code", Deutsch = "Aktivierungscode scannen", español = "Escanear el código de activación", français = "Scansione del codice di attivazione", italiano = "Scansiona il codice di attivazione", polski = "Skanowanie kodu aktywacyjnego", Türkçe = "Aktivasyon kodunu tarayın" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Upload activatiecode", English = "Upload activation code", Deutsch = "Aktivierungscode hochladen", español = "Cargar activatiecode", français = "Télécharger le code d'activation", italiano = "Caricare il codice di attivazione", polski = "Prześlij kod aktywacyjny", Türkçe = "Aktivasyon kodunu yükle" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Activeren met e-mail", English = "Activate by e-mail", Deutsch = "Aktivieren per E-Mail", español = "Activar por correo electrónico", français = "Activation par e-mail", italiano = "Attivazione via e-mail", polski = "Aktywacja przez e-mail", Türkçe = "E-posta ile etkinleştirin" };
        Tstrings.Add(toAdd);
        // The key starts with a lower-case letter. "E-mail adres is niet geldig." with a capital E
        // finds no entry.
        toAdd = new Tstring() { Nederlands = "e-mail adres is niet geldig.", English = "Email address is not valid.", Deutsch = "Die E-Mail-Adresse ist ungültig.", español = "La dirección de correo electrónico no es válida.", français = "L'adresse électronique n'est pas valide.", italiano = "L'indirizzo e-mail non è valido.", polski = "Adres e-mail jest nieprawidłowy.", Türkçe = "E-posta adresi geçerli değil." };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "De code is verzonden.", English = "The code has been sent.", Deutsch = "Der Code wurde gesendet.", español = "El código ha sido enviado.", français = "Le code a été envoyé.", italiano = "Il codice è stato inviato.", polski = "Kod został wysłany.", Türkçe = "Kod gönderildi." };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "De code komt niet overeen.", English = "The code does not match.", Deutsch = "Der Code stimmt nicht überein.", español = "El código no coincide.", français = "Le code ne correspond pas.", italiano = "Il codice non corrisponde.", polski = "Kod nie jest zgodny.", Türkçe = "Kod eşleşmiyor." };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Activeren met e-mail adres", English = "Activate with e-mail address", Deutsch = "Aktivieren mit E-Mail Adresse", español = "Activar con dirección de correo electrónico", français = "Activer avec l'adresse e-mail", italiano = "Attivazione con indirizzo e-mail", polski = "Aktywacja za pomocą adresu e-mail", Türkçe = "E-posta adresi ile etkinleştirin" };
        Tstrings.Add(toAdd);
        // The key has no final period, unlike most sentence keys, so a caller must pass it without
        // one.
        toAdd= new Tstring() { Nederlands = "Gebruik deze manier van activeren enkel wanneer dit is aangegeven", English = "Use this method of activation only when indicated", Deutsch = "Verwenden Sie diese Aktivierungsmethode nur, wenn dies angezeigt ist", español = "Utilice este método de activación sólo cuando esté indicado", français = "N'utilisez cette méthode d'activation que lorsque cela est indiqué", italiano = "Utilizzare questo metodo di attivazione solo se indicato", polski = "Używaj tej metody aktywacji tylko wtedy, gdy jest to wskazane", Türkçe = "Bu etkinleştirme yöntemini yalnızca belirtildiğinde kullanın" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Vul hier uw e-mail adres in:", English = "Enter your e-mail address here:", Deutsch = "Geben Sie hier Ihre E-Mail-Adresse ein:", español = "Introduzca aquí su dirección de correo electrónico:", français = "Saisissez votre adresse e-mail ici:", italiano = "Inserite qui il vostro indirizzo e-mail:", polski = "Wpisz tutaj swój adres e-mail:", Türkçe = "E-posta adresinizi buraya girin:" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Het e-mail adres wordt enkel gebruik voor de activatie", English = "The e-mail address will only be used for activation", Deutsch = "Die E-Mail Adresse wird nur für die Aktivierung verwendet", español = "La dirección de correo electrónico sólo se utilizará para la activación", français = "L'adresse électronique ne sera utilisée que pour l'activation", italiano = "L'indirizzo e-mail verrà utilizzato solo per l'attivazione", polski = "Adres e-mail będzie używany wyłącznie do aktywacji", Türkçe = "E-posta adresi sadece aktivasyon için kullanılacaktır" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Verstuur verificatiecode", English = "Submit verification code", Deutsch = "Verifizierungscode senden", español = "Enviar código de verificación", français = "Envoyer le code de vérification", italiano = "Inviare il codice di verifica", polski = "Wyślij kod weryfikacyjny", Türkçe = "Doğrulama kodunu gönder" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Jouw verificatiecode:", English = "Your verification code:", Deutsch = "Ihr Verifizierungscode:", español = "Tu código de verificación:", français = "Votre code de vérification :", italiano = "Il vostro codice di verifica:", polski = "Kod weryfikacyjny:", Türkçe = "Doğrulama kodunuz:" };
        Tstrings.Add(toAdd);
        toAdd = new Tstring() { Nederlands = "Om toegang te krijgen tot Jalvino Sport moet jouw app geactiveerd worden. Scan of upload een activatie QR-code voor toegang of activeer de app met jouw e-mail adres als dit\u00A0is\u00A0aangegeven.", English = "To access Jalvino Sport, your app must be activated. Scan or upload an activation QR code for access or activate the app with your e-mail address if indicated.", Deutsch = "Um auf Jalvino Sport zuzugreifen, muss Ihre App aktiviert werden. Scannen oder laden Sie einen Aktivierungs-QR-Code für den Zugang hoch oder aktivieren Sie die App mit Ihrer E-Mail-Adresse, falls angegeben.", español = "Para acceder a Jalvino Sport, la aplicación debe estar activada. Escanea o carga un código QR de activación para acceder o activa la aplicación con tu dirección de correo electrónico, si está indicada.", français = "Pour accéder à Jalvino Sport, votre application doit être activée. Scannez ou téléchargez un code QR d'activation pour accéder à l'application ou activez l'application avec votre adresse e-mail si elle est indiquée.", italiano = "Per accedere a Jalvino Sport, l'app deve essere attivata. Scansionare o caricare un codice QR di attivazione per l'accesso o attivare l'app con il proprio indirizzo e-mail, se indicato.", polski = "Aby uzyskać dostęp do Jalvino Sport, należy aktywować aplikację. Zeskanuj lub prześlij aktywacyjny kod QR w celu uzyskania dostępu lub aktywuj aplikację za pomocą adresu e-mail, jeśli został wskazany.", Türkçe="Jalvino Sport'a erişmek için uygulamanızın etkinleştirilmesi gerekir. Erişim için bir aktivasyon QR kodunu tarayın veya yükleyin ya da belirtilmişse uygulamayı e-posta adresinizle etkinleştirin."};
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Het e-mail adres kan niet gecontroleerd worden, hiervoor is internet nodig.", English = "The e-mail address cannot be checked, this requires internet.", Deutsch = "Die E-Mail-Adresse kann nicht überprüft werden, dazu ist das Internet erforderlich.", español = "No se puede comprobar la dirección de correo electrónico, para ello se necesita Internet.", français = "L'adresse électronique ne peut pas être vérifiée, cela nécessite l'utilisation de l'internet.", italiano = "L'indirizzo e-mail non può essere controllato, perché richiede l'uso di Internet.", polski = "Nie można sprawdzić adresu e-mail, wymaga to dostępu do Internetu.", Türkçe = "E-posta adresi kontrol edilemez, bunun için internet gerekir." };
        Tstrings.Add(toAdd);
        // "Verifiëren" contains a diaeresis, while the next key spells "Verifieer" without one.
        // Each is matched by its exact code points.
        toAdd= new Tstring() { Nederlands = "Verifiëren", English = "Verify", Deutsch = "Überprüfen", español = "Verifique", français = "Vérifier", italiano = "Verifica", polski = "Weryfikacja", Türkçe = "Doğrulama" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Verifieer hier uw e-mail adres", English = "Verify your e-mail address here", Deutsch = "Überprüfen Sie Ihre E-Mail-Adresse hier", español = "Verifique aquí su dirección de correo electrónico", français = "Vérifiez votre adresse e-mail ici", italiano = "Verificate qui il vostro indirizzo e-mail", polski = "Zweryfikuj swój adres e-mail tutaj", Türkçe = "E-posta adresinizi buradan doğrulayın" };
        Tstrings.Add(toAdd);
        toAdd= new Tstring() { Nederlands = "Dan weten wij zeker dat u het juiste e-mail adres gebruikt", English = "Then we are sure you are using the correct e-mail address", Deutsch = "Dann sind wir sicher, dass Sie die richtige E-Mail-Adresse verwenden.", español = "Entonces estamos seguros de que está utilizando la dirección de correo electrónico correcta", français = "Nous sommes alors sûrs que vous utilisez l'adresse électronique correcte.", italiano = "Allora siamo sicuri che state utilizzando l'indirizzo e-mail corretto.", polski = "Wtedy mamy pewność, że używasz poprawnego adresu e-mail", Türkçe = "O halde doğru e-posta adresini kullandığınızdan eminiz" };
        Tstrings.Add(toAdd);
        // The escaped quotes are ordinary double-quote characters inside the key and the texts. A
        // caller must include them around the quoted setting name for the key to match.
        toAdd= new Tstring() { Nederlands = "Tracking is niet toegestaan. Om dit toe te staan ga naar instellingen en zoek naar de app JalviNo Sport, zet daar \"Sta tracking toe\" aan.", English = "Tracking is not allowed. To allow this go to settings and search for the app JalviNo Sport, turn on \"Allow tracking\" there.", Deutsch = "Tracking ist nicht erlaubt. Um dies zuzulassen, gehen Sie in die Einstellungen und suchen Sie nach der App JalviNo Sport, schalten Sie dort \"Tracking zulassen\" ein.", español = "El seguimiento no está permitido. Para permitirlo, vaya a la configuración y busque la aplicación JalviNo Sport.", français = "Le suivi n'est pas autorisé. Pour l'autoriser, allez dans les paramètres et recherchez l'application JalviNo Sport, puis activez l'option \"Autoriser le suivi\".", italiano = "Il tracciamento non è consentito. Per consentirlo, andate nelle impostazioni e cercate l'app JalviNo Sport, quindi attivate \"Consenti tracciamento\".", polski = "Śledzenie nie jest dozwolone. Aby na to zezwolić, przejdź do ustawień i wyszukaj aplikację JalviNo Sport, a następnie włącz opcję \"Zezwalaj na śledzenie\".", Türkçe = "İzlemeye izin verilmiyor. Buna izin vermek için ayarlara gidin ve JalviNo Sport uygulamasını arayın, orada \"İzlemeye izin ver\" seçeneğini açın." };
        Tstrings.Add(toAdd);

        // Returns the finished list for the constructor to store. The static field is assigned
        // only after every entry has been added.
        return Tstrings;
    }

}
